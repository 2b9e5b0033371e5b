/*
 * Wraps a single device client object and exposes connection, relay, output voltage, status
 * polling, scope, fast acquisition, LED and discovery operations as methods of one class. Each
 * Connect builds a fresh client from the stored IP, port, model and status request time,
 * subscribes this class's handlers to its events, and starts it with the stored counters mode and
 * frequency. Client events come back through private handlers that decode the relay and input bits
 * or map enums, then raise this class's own events. When the client reports Reconnecting after a
 * Connect the user asked for, the class tears the client down and retries under the chosen
 * Reconnection option. Most failures are caught and reported through PADDebug, with false, empty
 * or default values returned in their place.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace PAD_Library
{
    /// <summary>
    /// Cached relay states, connection settings and reconnection flags live in instance fields that
    /// the callbacks and the public methods share, and nothing here locks them. Most public methods
    /// catch their own exceptions and report them through PADDebug.
    /// </summary>
    public class PAD
    {

        #region parameters

        /// <summary>
        /// Set only by PAD_WorkingModeChanged when the client reports a timer status. A status with
        /// no matching case leaves the previous value.
        /// </summary>
        public WorkingMode CurrentWorkingMode { get; private set; }
        /// <summary>
        /// True while a reconnection that PAD_ConnectionStatusChanged started is still in progress.
        /// Connect reads it to tell a retry from a user call, and Reconnect clears it on success or
        /// when it gives up.
        /// </summary>
        private  bool Reconnecting = false;
        /// <summary>
        /// Counts retries made under UseConfiguredLimit. It goes back to zero only when a status
        /// message reaches PAD_Changed, not when Connect succeeds.
        /// </summary>
        private int ReconnectionAttempts = 0;
        /// <summary>
        /// Set by a user call to Connect and cleared by Disconnect. While it is false, Reconnecting
        /// statuses are passed on as Disconnected and any pending retry stops.
        /// </summary>
        private bool ConnectionRequestdByUser = false;
        /// <summary>
        /// Stored so that InitializePad can apply the same status request time to each new client
        /// it creates.
        /// </summary>
        private int GetStatusTime = 0;
        /// <summary>
        /// Never assigned in this class, so it starts at the first enum member, TillTheEndOfTime,
        /// and retries go on without limit unless a caller changes it.
        /// </summary>
        public Reconnection_Options Reconnection;
        #endregion

        #region Events

        /// <summary>
        /// Cached relay states. Status messages overwrite them in PAD_Changed, and the SetRelays
        /// methods and CloseAllRelays change them. All eight are sent on every relay command.
        /// </summary>
        public RelayStatus Relay_0 { get; private set; } = RelayStatus.Closed;

        public RelayStatus Relay_1 { get; private set; } = RelayStatus.Closed;

        public RelayStatus Relay_2 { get; private set; } = RelayStatus.Closed;
        public RelayStatus Relay_3 { get; private set; } = RelayStatus.Closed;
        public RelayStatus Relay_4 { get; private set; } = RelayStatus.Closed;
        public RelayStatus Relay_5 { get; private set; } = RelayStatus.Closed;
        public RelayStatus Relay_6 { get; private set; } = RelayStatus.Closed;
        public RelayStatus Relay_7 { get; private set; } = RelayStatus.Closed;
        public delegate void PADDataEventHandler(PAD_Data e);
        /// <summary>
        /// Raised after PAD_Changed has filled in the presence flags of the data and refreshed the
        /// cached relay states.
        /// </summary>
        public event PADDataEventHandler PADChanged;

        public delegate void PADScopeEventHandler(List<double> e);

        public event PADScopeEventHandler PADScopeReceived;

        public delegate void PADFastAdquisitionEventHandler(List<List<double>> e);

        /// <summary>
        /// Raised from two client events, PADFastAdquisitionReceived and
        /// PADFASTACQUISITIONRECEIVED, which both forward their sample lists here.
        /// </summary>
        public event PADFastAdquisitionEventHandler PADFastAdquisitionReceived;

        public delegate void PADFastAdquisitionBufferEmpty();

        public event PADFastAdquisitionBufferEmpty PADFastAdquisitionEmpty;

        public delegate void PADStatusChangedEventHandler(ConnectionStatus status);

        /// <summary>
        /// Carries the client's statuses after PAD_ConnectionStatusChanged has rewritten them.
        /// Reconnect also raises it directly with UnableToReconnect and Disconnected.
        /// </summary>
        public event PADStatusChangedEventHandler PADConnectionStatusChanged;

        public delegate void PADLogHandler(string Function, string Log);

        public event PADLogHandler PADLog;
        public event PADLogHandler PADDebugText;

        /// <summary>
        /// An exception thrown by a PADLog subscriber is caught and passed on as a PADDebug
        /// exception, so the caller does not see it.
        /// </summary>
        private void Log(string Function, string Log)
        {
            try
            {
                PADLog?.Invoke(Function, Log);
            }
            catch (Exception ex)
            {
                Debug(nameof(Log), ex);
              
            }
        }

        /// <summary>
        /// The catch only rethrows, so an exception from a PADDebugText subscriber goes on to the
        /// caller.
        /// </summary>
        private void Debug(string Function, string Log)
        {
            try
            {
                PADDebugText?.Invoke(Function, Log);
            }
            catch
            {
                throw;
            }
        }

        public delegate void PADDebugHandler(string e, Exception ex);

        public event PADDebugHandler PADDebug;

        /// <summary>
        /// Every catch block in the class reports here. Exceptions from PADDebug subscribers are
        /// rethrown to whoever called Debug.
        /// </summary>
        private void Debug(string Function, Exception ex)
        {
            try
            {
                PADDebug?.Invoke(Function, ex);
              
            }
            catch
            {
                throw;
            }
        }
        #endregion
        /// <summary>
        /// Replaced by a new instance on every InitializePad. The first instance is used only until
        /// the first Connect.
        /// </summary>
        Pad_Client PADClient = new Pad_Client();
        /// <summary>
        /// Read by InitializePad and Connect each time a client is built. ChangeIp and ChangeIPWifi
        /// update them, so the next Connect uses the new address.
        /// </summary>
        public string ip = "192.168.1.170";
        public int port = 1999;
        /// <summary>
        /// Status frequency handed to the client's Start and Configure_Counters. Connect and
        /// Configure_Counters overwrite it, and Reconnect reuses the last value.
        /// </summary>
        int frequency = 10;
        Counters_Mode countersMode = Counters_Mode.All_Frequency;

        /// <summary>
        /// Used only with UseConfiguredLimit. With the value 5, Reconnect allows five retries
        /// before it gives up.
        /// </summary>
        public int ReconnectionAttemptsLimit = 5;
        /// <summary>
        /// Tipo del dispositivo a conectarse
        /// </summary>
        public PAD_Models Pad_Model = PAD_Models.Pad837;
        #region methods

        /// <summary>
        /// Crea un objeto para conectarse con el pad
        /// </summary>
        /// <param name="Ip">Ip del dispositivo</param>
        /// <param name="Port">Puerto del dispositivo</param>
        public PAD(string Ip = "192.168.1.170", int Port = 1999)
        {
            try
            {
                // Only stores the endpoint. No client is configured or connected until Connect
                // runs InitializePad.
                ip = Ip;
                port = Port;
            }
            catch (Exception ex)
            {
                Debug(nameof(PAD), ex);
            }
        }

        /// <summary>
        /// inicializa el tipo de dispositivo
        /// </summary>
        private void InitializePad()
        {
            try
            {
                // The old client is disconnected before it is replaced, so that it stops raising
                // events into this object.
                if (PADClient.IsConnected())
                {
                    PADClient.Disconnect(false);
                }

                // Cached relay states are reset to Closed for the new client. Later status
                // messages then bring them in line with the device.
                Relay_0 = RelayStatus.Closed;
                Relay_1 = RelayStatus.Closed;
                Relay_2 = RelayStatus.Closed;
                Relay_3 = RelayStatus.Closed;
                Relay_4 = RelayStatus.Closed;
                Relay_5 = RelayStatus.Closed;
                Relay_6 = RelayStatus.Closed;
                Relay_7 = RelayStatus.Closed;

                // The new client takes the current ip and port. Connect sets them again right
                // after this call.
                PADClient = new Pad_Client
                {
                    IP = ip,
                    TCP_PORT = port
                };
                // Applies the stored status request time to the new client, since a new instance
                // does not carry over the old one's setting.
                GetStatusRequestTime(GetStatusTime);
                // Industrial_Edition has no case, so for that model the client keeps the Pad_Model
                // it was constructed with.
                switch (Pad_Model)
                {
                   
                    case PAD_Models.Pad728:
                        PADClient.Pad_Model = Pad_Client.PAD_Models.Pad728;
                        break;

                    case PAD_Models.PadRTX:
                        PADClient.Pad_Model = Pad_Client.PAD_Models.PadRTX;
                        break;
                    case PAD_Models.Pad837:
                        PADClient.Pad_Model = Pad_Client.PAD_Models.Pad837;
                        break;
                }

                // These subscriptions are made on each new client. DeInitializePad removes only
                // the changed, connection status, scope and working mode handlers from the old
                // one.
                PADClient.PADChanged += PAD_Changed;

                PADClient.PADConnectionStatusChanged += PAD_ConnectionStatusChanged;

                PADClient.PADScopeReceived += PAD_ScopeReceived;
                PADClient.PADFastAdquisitionReceived += PAD_FastAdquisitionReceived;
                PADClient.PADFASTACQUISITIONRECEIVED += PAD_FASTADQUISITIONRECEIVED;
                PADClient.PADFastAdquisitionEmpty += PAD_PADFastAdquisitionEmpty;
                PADClient.PADWorkingModeChanged += PAD_WorkingModeChanged;
                PADClient.PADLog += PADClient_PADLog;
                PADClient.PADDebug += PADClient_PADDebug; ;
                PADClient.PADErrorLog += PADClient_PADErrorLog;
                PADClient.SetOldPadVoltageEvent += PADClient_SetOldPadVoltageEvent;
            }
            catch (Exception ex)
            {
                Debug(nameof(InitializePad), ex);
            }
        }

        /// <summary>
        /// Errors from the client are passed on as PADDebug exceptions. Anything thrown while doing
        /// so is swallowed here.
        /// </summary>
        private void PADClient_PADErrorLog(string Function, Exception ex)
        {
            try
            {
                Debug(Function, ex);
            }
            catch
            {
            }
        }

        private void PADClient_PADLog(string Function, string sLog)
        {
            try
            {
                Log(Function, sLog);
            }
            catch (Exception ex)
            {
                Debug(nameof(PADClient_PADLog), ex);
                
            }
        }


        /// <summary>
        /// Passes the client's debug text to PADDebugText. An exception from a subscriber is caught
        /// and reported as a PADDebug exception instead.
        /// </summary>
        private void PADClient_PADDebug(string Function, string sLog)
        {
            try
            {
                Debug(Function, sLog);
            }
            catch (Exception ex)
            {
                Debug(nameof(PADClient_PADLog), ex);
                
            }
        }

        /// <summary>
        /// Maps the client's timer status to the public WorkingMode enum one name to one name, and
        /// stores the result in CurrentWorkingMode.
        /// </summary>
        private void PAD_WorkingModeChanged(Pad_Client.TimerStatus status)
        {
            try
            {
                switch (status)
                {
                    case Pad_Client.TimerStatus.AutoStatus:
                        CurrentWorkingMode = WorkingMode.AutoStatus;

                        break;
                    case Pad_Client.TimerStatus.FastStatus:
                        CurrentWorkingMode = WorkingMode.FastStatus;
                        break;
                    case Pad_Client.TimerStatus.None:
                        CurrentWorkingMode = WorkingMode.None;
                        break;
                    case Pad_Client.TimerStatus.Scope:
                        CurrentWorkingMode = WorkingMode.Scope;
                        break;
                    case Pad_Client.TimerStatus.SendStatus:
                        CurrentWorkingMode = WorkingMode.SendStatus;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug(nameof(PAD_WorkingModeChanged), ex);

            }
        }
        /// <summary>
        /// Decides whether to retry, then calls Connect with the last counters mode and frequency.
        /// A failed attempt schedules CheckReconnectionResult on a continuation 2000 ms later,
        /// which can call Reconnect again, and so the retries form a chain.
        /// </summary>
        private void Reconnect()
        {
            try
            {
                bool b_Reconnect = false;
                switch (Reconnection)
                {
                    case Reconnection_Options.UseConfiguredLimit:
                        // With a limit of 5, attempts 0 to 4 pass and raise the counter to 5. The
                        // sixth call fails the check and goes to the give-up branch, unless a
                        // status message reset the counter in between.
                        if (ReconnectionAttempts < ReconnectionAttemptsLimit)
                        {
                            b_Reconnect = true;
                             ReconnectionAttempts++;
                        }
                        break;
                    case Reconnection_Options.TillTheEndOfTime:
                        b_Reconnect = true;
                        break;
                    case Reconnection_Options.Never:
                        b_Reconnect = false;
                        break;
                    default:
                        break;
                }
                if (b_Reconnect)
                {
                    // Reconnecting is still true at this point, so Connect leaves
                    // ConnectionRequestdByUser as it is.
                    if (Connect(countersMode, frequency))
                    {
                        //connection successfully done
                        Reconnecting = false;
                    }
                    else
                    {
                        //reconnection failed
                        Task.Delay(2000).ContinueWith((t) => { CheckReconnectionResult(); });
                    }
                }
                else
                {
                    // When it gives up, subscribers get UnableToReconnect and then Disconnected.
                    // If this ran inside PAD_ConnectionStatusChanged, the Reconnecting status that
                    // started it is raised after these two.
                    Reconnecting = false;
                    PADConnectionStatusChanged?.Invoke(ConnectionStatus.UnableToReconnect);
                    PADConnectionStatusChanged?.Invoke(ConnectionStatus.Disconnected);
                }

            }
            catch (Exception ex)
            {
                Debug(nameof(Reconnect), ex);
                
            }
        }

        /// <summary>
        /// Runs on a thread pool continuation after a failed attempt. It can therefore overlap with
        /// user calls that touch the same fields.
        /// </summary>
        private void CheckReconnectionResult()
        {
            try
            {
                // If Disconnect ran during the delay, the chain ends here without another attempt.
                if (!ConnectionRequestdByUser)
                {
                    Reconnecting = false;
                    return;
                }
                // If the client has connected in the meantime, nothing more is done. Otherwise the
                // client is torn down and another attempt is made under the Reconnection rules.
                if (!PADClient.IsConnected())
                {
                    Log(nameof(CheckReconnectionResult), "Reconnection attempts: " + ReconnectionAttempts.ToString());
                    DeInitializePad();
                    Reconnect();

                }
            }
            catch (Exception ex)
            {
                Debug(nameof(CheckReconnectionResult), ex);
                
            }
        }

        /// <summary>
        /// Fills the eight presence flags from the low eight bits of Digital_Input and sets the
        /// eight cached relay states from Digital_Output, then passes the same changed object on.
        /// Higher bits are not looked at.
        /// </summary>
        private void PAD_Changed(PAD_Data e)
        {
            try
            {
                // Any status message counts as a working link, so the retry counter starts over.
                ReconnectionAttempts = 0;
                // Bit n of Digital_Input sets Presence_n. For example, Digital_Input = 5 (binary
                // 101) gives Presence_0 and Presence_2 true and all the others false.
                if ((e.Digital_Input & (1)) == (1))
                {
                    e.Presence_0 = true;
                }
                else
                {
                    e.Presence_0 = false;
                }
                if ((e.Digital_Input & (2)) == (2))
                {
                    e.Presence_1 = true;
                }
                else
                {
                    e.Presence_1 = false;
                }
                if ((e.Digital_Input & (4)) == (4))
                {
                    e.Presence_2 = true;
                }
                else
                {
                    e.Presence_2 = false;
                }
                if ((e.Digital_Input & (8)) == (8))
                {
                    e.Presence_3 = true;
                }
                else
                {
                    e.Presence_3 = false;
                }
                if ((e.Digital_Input & (16)) == (16))
                {
                    e.Presence_4 = true;
                }
                else
                {
                    e.Presence_4 = false;
                }
                if ((e.Digital_Input & (32)) == (32))
                {
                    e.Presence_5 = true;
                }
                else
                {
                    e.Presence_5 = false;
                }
                if ((e.Digital_Input & (64)) == (64))
                {
                    e.Presence_6 = true;
                }
                else
                {
                    e.Presence_6 = false;
                }
                if ((e.Digital_Input & (128)) == (128))
                {
                    e.Presence_7 = true;
                }
                else
                {
                    e.Presence_7 = false;
                }
                //Relay_0
                if ((e.Digital_Output & (1)) == (1))
                {
                    // A set output bit maps to Opened and a clear bit to Closed. For example,
                    // Digital_Output = 129 opens Relay_0 and Relay_7 and closes the other six.
                    Relay_0 = RelayStatus.Opened;
                }
                else
                { Relay_0 = RelayStatus.Closed; }
                //Relay_1
                if ((e.Digital_Output & (2)) == (2))
                {
                    Relay_1 = RelayStatus.Opened;
                }
                else { Relay_1 = RelayStatus.Closed; }
                //Relay_2
                if ((e.Digital_Output & (4)) == (4))
                {
                    Relay_2 = RelayStatus.Opened;
                }
                else { Relay_2 = RelayStatus.Closed; }
                //Relay_3
                if ((e.Digital_Output & (8)) == (8))
                {
                    Relay_3 = RelayStatus.Opened;
                }
                else
                { Relay_3 = RelayStatus.Closed; }
                //Relay_4
                if ((e.Digital_Output & (16)) == (16))
                {
                    Relay_4 = RelayStatus.Opened;
                }
                else { Relay_4 = RelayStatus.Closed; }
                //Relay_5
                if ((e.Digital_Output & (32)) == (32))
                {
                    Relay_5 = RelayStatus.Opened;
                }
                else { Relay_5 = RelayStatus.Closed; }
                //Relay_6
                if ((e.Digital_Output & (64)) == (64))
                {
                    Relay_6 = RelayStatus.Opened;
                }
                else { Relay_6 = RelayStatus.Closed; }
                //Relay_7
                if ((e.Digital_Output & (128)) == (128))
                {
                    Relay_7 = RelayStatus.Opened;
                }
                else { Relay_7 = RelayStatus.Closed; }
                // Subscribers get the data with the presence flags already filled in, and the
                // relay properties already match it.
                PADChanged?.Invoke(e);
            }
            catch (Exception ex)
            {
                Debug(nameof(PAD_Changed), ex);

            }
        }

        /// <summary>
        /// Rewrites the client's connection status before passing it on. The Reconnecting status is
        /// the only one handled differently.
        /// </summary>
        private void PAD_ConnectionStatusChanged(ConnectionStatus status)
        {
            try
            {
                switch (status)
                {
                    // Only the first Reconnecting status of a run starts a retry. Later ones are
                    // passed on while the Reconnecting flag is still set.
                    case ConnectionStatus.Reconnecting:
                        if (ConnectionRequestdByUser)
                        {
                            if (!Reconnecting)
                            {
                                Reconnecting = true;
                                DeInitializePad();
                                Reconnect();
                            }
                        }
                        else
                        {
                            // After a Disconnect, or if no user Connect was ever made, a
                            // Reconnecting status is shown to subscribers as Disconnected.
                            Reconnecting = false;
                            status = ConnectionStatus.Disconnected; ;
                        }
                        break;
                    case ConnectionStatus.Disconnected:
                        break;
                    case ConnectionStatus.Connected:
                        break;
                    default:
                        break;
                }
                // The status is raised after any reconnection work has been done synchronously
                // above.
                PADConnectionStatusChanged?.Invoke(status);
            }
            catch (Exception ex)
            {
               Debug(nameof(PAD_ConnectionStatusChanged), ex);

            }
        }

        /// <summary>
        /// Passes on the client's empty fast acquisition buffer notice without changing it.
        /// </summary>
        private void PAD_PADFastAdquisitionEmpty()
        {
            try
            {
                PADFastAdquisitionEmpty?.Invoke();
            }
            catch (Exception ex)
            {
                Debug(nameof(PAD_ScopeReceived), ex);
               
            }
        }

        private void PAD_ScopeReceived(List<double> e)
        {
            try
            {
                PADScopeReceived?.Invoke(e);
            }
            catch (Exception ex)
            {
                Debug(nameof(PAD_ScopeReceived), ex);

            }
        }

        /// <summary>
        /// Same forwarding as PAD_FastAdquisitionReceived, wired to the client's second fast
        /// acquisition event.
        /// </summary>
        private void PAD_FASTADQUISITIONRECEIVED(List<List<double>> e)
        {
            try
            {
                PADFastAdquisitionReceived?.Invoke(e);
            }
            catch (Exception ex)
            {
                Debug(nameof(PAD_FASTADQUISITIONRECEIVED), ex);
                
            }
        }

        private void PAD_FastAdquisitionReceived(List<List<double>> e)
        {
            try
            {
                PADFastAdquisitionReceived?.Invoke(e);
            }
            catch (Exception ex)
            {
                Debug(nameof(PADFastAdquisitionReceived), ex);

            }
        }

        /// <summary>
        /// Disconnects the client if it is connected and removes four of the handlers that
        /// InitializePad added. Called before each retry.
        /// </summary>
        private void DeInitializePad()
        {
            try
            {
                if (PADClient.IsConnected())
                {
                    PADClient.Disconnect(false);
                }

                PADClient.PADChanged -= PAD_Changed;

                PADClient.PADConnectionStatusChanged -= PAD_ConnectionStatusChanged;

                PADClient.PADScopeReceived -= PAD_ScopeReceived;

                PADClient.PADWorkingModeChanged -= PAD_WorkingModeChanged;
            }
            catch (Exception ex)
            {
                Debug(nameof(DeInitializePad), ex);
                
            }
        }

        /// <summary>
        /// Se conecta con el pad
        /// </summary>
        /// <param name="counters_Mode"> modo del mensaje de estado</param>
        /// <param name="statusFrequency">frecuencia en milisegundos a la que el pad envia su estado</param>
        public bool Connect(Counters_Mode counters_Mode, int statusFrequency = 250)
        {
            // Returns the result of the client's Start, or false if an exception was caught. Each
            // call builds a new client through InitializePad.
            try
            {
                // Only a direct call marks the connection as wanted by the user. A retry from
                // Reconnect keeps whatever value the flag already has.
                if (!Reconnecting) ConnectionRequestdByUser = true;

                if (PADClient.IsConnected())
                {
                    PADClient.Disconnect(false);
                }

                // Must come before the settings below, because InitializePad replaces PADClient
                // and the settings have to go to the new instance.
                InitializePad();
                PADClient.IP = ip;
                PADClient.TCP_PORT = port;
                countersMode = counters_Mode;
                frequency = statusFrequency;
                // The mode and frequency are saved before Start so that Reconnect can use them
                // again.
                return PADClient.Start(countersMode, frequency);
            }
            catch (Exception ex)
            {
                Debug(nameof(Connect), ex);
                return false;

            }
        }

        /// <summary>
        /// Sends the counters mode to the client with the stored frequency. The mode is saved for
        /// later Connect and Reconnect calls.
        /// </summary>
        public bool Configure_Counters(Counters_Mode Mode, int iPeriodCount = 0)
        {
            try
            {
                // Only a positive value replaces the stored frequency. For example, with 250
                // stored, Configure_Counters(mode, 0) sends 250, while Configure_Counters(mode,
                // 100) sends 100 and keeps it.
                if (iPeriodCount > 0)
                {
                    frequency = iPeriodCount;
                }
                countersMode = Mode;
                return PADClient.Configure_Counters(Mode, frequency);

            }
            catch (Exception ex)
            {
                Debug(nameof(Configure_Counters), ex);
                return false;

            }
        }

        /// <summary>
        /// Pregunta si estamos conectados con el pad
        /// </summary>
        public bool isConnected()
        {
            try
            {
                // Asks the current client. It returns false if that call throws.
                return PADClient.IsConnected();
            }
            catch (Exception ex)
            {
                Debug(nameof(isConnected), ex);
                return false;

            }
        }

        /// <summary>
        /// Desconecta la conexión con el dispositivo
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // The flag is cleared first, so that a Reconnecting status caused by this
                // disconnect is passed on as Disconnected and any pending retry stops.
                ConnectionRequestdByUser = false;

                if (PADClient.IsConnected())
                {
                    PADClient.Disconnect(false);
                }
            }
            catch (Exception ex)
            {
                Debug(nameof(Disconnect), ex);
                
            }
        }
        /// <summary>
        /// Ajusta el tiempo entre envio de codigo get status
        /// </summary>
        public void GetStatusRequestTime(int ms)
        {
            try
            {
                // Saved as well as applied, so that each new client made by InitializePad gets the
                // same value.
                GetStatusTime = ms;
                PADClient.GetStatus_Request_Time = ms;
            }
            catch (Exception ex)
            {
                Debug(nameof(GetStatusRequestTime), ex);
               
            }
        }
        /// <summary>
        /// Inicia el envio del AutoStatus
        /// </summary>
        /// <param name="ms">Frecuencia a la que se solicita el estado</param>
        public void StartAutoStatus(short ms = 80)
        {
            try
            {
                // Does nothing when the client is not connected. The same check guards
                // StopAutoStatus, StartFastStatus and StopFastStatus.
                if (PADClient.IsConnected())
                {
                    PADClient.StartAutoStatus(ms);
                }
            }
            catch (Exception ex)
            {
                Debug(nameof(StartAutoStatus), ex);

            }
        }

        public void StopAutoStatus()
        {
            try
            {
                if (PADClient.IsConnected())
                {
                    PADClient.StopAutoStatus();
                }
            }
            catch (Exception ex)
            {
                Debug(nameof(StopAutoStatus), ex);

            }
        }

        public void StartFastStatus(int Channel)
        {
            try
            {
                if (PADClient.IsConnected())
                {
                    PADClient.StartFastStatus(Channel);
                }
            }
            catch (Exception ex)
            {
                Debug(nameof(StartFastStatus), ex);

            }
        }

        public void StopFastStatus()
        {
            try
            {
                if (PADClient.IsConnected())
                {
                    PADClient.StopFastStatus();
                }
            }
            catch (Exception ex)
            {
                Debug(nameof(StopFastStatus), ex);
                
            }
        }

        public void ChangeIp(string sIP, int iPort = 1999, int iMAC1 = 0, int iMAC2 = 0)
        {
            try
            {
                // The stored ip and port change only if the client call returns without an
                // exception. The current connection is not rebuilt until the next Connect.
                PADClient.PAD_ChangeIP(sIP, iPort, iMAC1, iMAC2);
                ip = sIP;
                port = iPort;
            }
            catch (Exception ex)
            {
                Debug(nameof(ChangeIp), ex);

            }
        }


        public void ChangeIPWifi(string sIP, int iPort = 1999, int iMAC1 = 0, int iMAC2 = 0)
        {
            try
            {
                PADClient.PAD_ChangeIPWifi(sIP, iPort, iMAC1, iMAC2);
                ip = sIP;
                port = iPort;
            }
            catch (Exception ex)
            {
                Debug(nameof(ChangeIPWifi), ex);

            }
        }


        /// <summary>
        /// Options left at None keep their cached state. All eight cached states are then sent
        /// together with both channel voltages in one client call.
        /// </summary>
        public void SetRelaysAndOutputVoltage(RelayAction Relay0 = RelayAction.None, RelayAction Relay1 = RelayAction.None, RelayAction Relay2 = RelayAction.None, RelayAction Relay3 = RelayAction.None, RelayAction Relay4 = RelayAction.None, RelayAction Relay5 = RelayAction.None, RelayAction Relay6 = RelayAction.None, RelayAction Relay7 = RelayAction.None, double fChannelOut0 = 0, double fChannelOut1 = 0)
        {
            try
            {

                switch (Relay0)
                {
                    case RelayAction.Close:
                        Relay_0 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_0 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay1)
                {
                    case RelayAction.Close:
                        Relay_1 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_1 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay2)
                {
                    case RelayAction.Close:
                        Relay_2 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_2 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay3)
                {
                    case RelayAction.Close:
                        Relay_3 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_3 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay4)
                {
                    case RelayAction.Close:
                        Relay_4 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_4 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay5)
                {
                    case RelayAction.Close:
                        Relay_5 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_5 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay6)
                {
                    case RelayAction.Close:
                        Relay_6 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_6 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay7)
                {
                    case RelayAction.Close:
                        Relay_7 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_7 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }

                // The full relay set goes out every time, so a relay the caller left unchanged is
                // sent as whatever the last status message or command set it to.
                PADClient.PAD_Set_Relays_And_Output_Voltage(Relay_0, Relay_1, Relay_2, Relay_3, Relay_4, Relay_5, Relay_6, Relay_7, fChannelOut0, fChannelOut1);
            }
            catch (Exception ex)
            {
                Debug(nameof(SetRelaysAndOutputVoltage), ex);

            }
        }

        /// <summary>
        /// configura el estado de los relays
        /// </summary>
        public void SetRelays(RelayAction Relay0 = RelayAction.None,
           RelayAction Relay1 = RelayAction.None,
           RelayAction Relay2 = RelayAction.None,
           RelayAction Relay3 = RelayAction.None,
           RelayAction Relay4 = RelayAction.None,
           RelayAction Relay5 = RelayAction.None,
           RelayAction Relay6 = RelayAction.None,
           RelayAction Relay7 = RelayAction.None)
        {
            try
            {
              
                // Same merge as SetRelaysAndOutputVoltage, but only the relay states are sent and
                // no voltages.
                switch (Relay0)
                {
                    case RelayAction.Close:
                        Relay_0 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_0 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay1)
                {
                    case RelayAction.Close:
                        Relay_1 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_1 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay2)
                {
                    case RelayAction.Close:
                        Relay_2 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_2 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay3)
                {
                    case RelayAction.Close:
                        Relay_3 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_3 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay4)
                {
                    case RelayAction.Close:
                        Relay_4 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_4 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay5)
                {
                    case RelayAction.Close:
                        Relay_5 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_5 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay6)
                {
                    case RelayAction.Close:
                        Relay_6 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_6 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }
                switch (Relay7)
                {
                    case RelayAction.Close:
                        Relay_7 = RelayStatus.Closed;
                        break;
                    case RelayAction.Open:
                        Relay_7 = RelayStatus.Opened;
                        break;
                    default:
                        break;
                }

                PADClient.PAD_Set_Relays(Relay_0, Relay_1, Relay_2, Relay_3, Relay_4, Relay_5, Relay_6, Relay_7);
            }
            catch (Exception ex)
            {
                Debug(nameof(SetRelays), ex);

            }
        }

        /// <summary>
        /// Sets the eight cached states to Closed and sends them in one relay command.
        /// </summary>
        public void CloseAllRelays()
        {
            try
            {
                Relay_0 = RelayStatus.Closed;
                Relay_1 = RelayStatus.Closed;
                Relay_2 = RelayStatus.Closed;
                Relay_3 = RelayStatus.Closed;
                Relay_4 = RelayStatus.Closed;
                Relay_5 = RelayStatus.Closed;
                Relay_6 = RelayStatus.Closed;
                Relay_7 = RelayStatus.Closed;
                PADClient.PAD_Set_Relays(Relay_0, Relay_1, Relay_2, Relay_3, Relay_4, Relay_5, Relay_6, Relay_7);
            }
            catch (Exception ex)
            {
                Debug(nameof(CloseAllRelays), ex);
               
            }


        }

        /// <summary>
        /// configura el voltage de los canales de salida del dispositivo
        /// </summary>
        public void SetOutputVoltage(double fChannelOut0 = 0, double fChannelOut1 = 0)
        {
            try
            {
                // Forwards the two voltages without touching the cached relay states.
                PADClient.PAD_Set_Output_Voltage(fChannelOut0, fChannelOut1);
            }
            catch (Exception ex)
            {
                Debug("SetRelesAndOutputVoltage", ex);

            }
        }
        /// <summary>
        /// Start reading the selected Pad Channel
        /// </summary>
        /// <param name="channel">Pad Channel number (Pad3, Pad4 and Pad5 available)</param>
        /// <param name="sampling">Sampling method (Ascending, continuous or decending)</param>
        /// <param name="interval">sample time in microseconds</param>
        public void StartScope(int channel, int sampling, int interval)
        {
            try
            {
                // Forwarded without a connection check, unlike the status start and stop methods.
                PADClient.Start_Scope(channel, sampling, interval);
            }
            catch (Exception ex)
            {
                Debug(nameof(StartScope), ex);

            }
        }

        /// <summary>
        /// stop reading the selected Pad Channel
        /// </summary>
        /// <param name="channel">Pad Channel number (Pad3, Pad4 and Pad5 available)</param>
        /// <param name="sampling">Sampling method (Ascending, continuous or decending)</param>
        public void StopScope(int channel, int sampling)
        {
            try
            {
                PADClient.StopScope(channel, sampling);
            }
            catch (Exception ex)
            {
                Debug(nameof(StopScope), ex);

            }
        }



        /// <summary>
        /// Returns the client's result, or false if the call threw.
        /// </summary>
        public bool Reset_Counters()
        {
            bool b_result = false;
            try
            {
                b_result = PADClient.PAD_Reset_Counter();
            }
            catch (Exception ex)
            {
                Debug(nameof(Reset_Counters), ex);

            }
            return b_result;
        }

        public void Set_FastAcquisition_Sampling_Rate(int sampling_rate)
        {
            try
            {
                PADClient.PAD_Set_FastAdquisition_Sampling_Rate(sampling_rate);
            }
            catch (Exception ex)
            {
                Debug("Set_FastAdquisition_Sampling_Rate", ex);
                
            }
        }

        /// <summary>
        /// Returns false if opening fails or throws. The samples arrive later through
        /// PADFastAdquisitionReceived.
        /// </summary>
        public bool Start_Fast_Adquisition(int frequency, int samples, int channels, int buffer_size, PAD.Socket_Type socket_type, int port, String ip = "")
        {
            bool b_result = false;
            try
            {
                b_result = PADClient.Open_Fast_Acquisition(frequency, samples, channels, buffer_size, socket_type, port, ip);
            }
            catch (Exception ex)
            {
                Debug(nameof(Start_Fast_Adquisition), ex);
                
            }
            return b_result;
        }

        public void Stop_Fast_Acquisition()
        {
            try
            {
                PADClient.Close_Fast_Acquisition();
            }
            catch (Exception ex)
            {
                Debug("Close_Fast_Acquisition", ex);
                
            }
        }

        public bool Is_Fast_Acquisition_Running()
        {
            try
            {
                // False if reading the flag throws.
                return PADClient.Fast_Acquisition_Running;
            }
            catch (Exception ex)
            {
                Debug(nameof(Is_Fast_Acquisition_Running), ex);
                
            }
            return false;
        }


        public IPAddress Get_Device_IP(int device_serial_number)
        {
            try
            {
                return PADClient.Get_Device_IP(device_serial_number);
            }
            catch (Exception ex)
            {
                Debug(nameof(Get_Device_IP), ex);

            }
            // On an exception the loopback address is returned instead of a device address.
            return IPAddress.Parse("127.0.0.1"); ;
        }

        public Dictionary<string, string> Discover_Devices()
        {
            try
            {
                return PADClient.Discover_Devices();
            }
            catch (Exception ex)
            {
                Debug(nameof(Get_Device_IP), ex);

            }
            // An empty dictionary is returned when discovery throws.
            return new Dictionary<string, string>() ;
        }


        /// <summary>
        /// The second row holds aliases of the first, so No_Blinking, Slow_Blinking and
        /// Fast_Blinking compare equal to None, Slow and Fast.
        /// </summary>
        public enum Led_Blink_Modes
        {
            None, Slow, Fast,
            No_Blinking = None, Slow_Blinking = Slow, Fast_Blinking = Fast
        }

        public void Change_Led_Color(bool red, bool green, bool blue, Led_Blink_Modes blink_mode)
        {
            
            try
            {
                // Maps to the client's blink enum by name. None and any unlisted value turn
                // blinking off.
                Pad_Client.Led_Blink_Modes mode = Pad_Client.Led_Blink_Modes.None;
                switch (blink_mode)
                {
                    case Led_Blink_Modes.Slow:
                        mode = Pad_Client.Led_Blink_Modes.Slow;
                        break;
                    case Led_Blink_Modes.Fast:
                        mode = Pad_Client.Led_Blink_Modes.Fast;
                        break;
                    case Led_Blink_Modes.None:
                    default:
                        break;
                }
                PADClient.PAD_Change_LED(red, green, blue, mode);
            }
            catch (Exception)
            {

                // Unlike the other public methods, exceptions here reach the caller.
                throw;
            }
        }

        /// <summary>
        /// Raised by the client with two channel voltages. It resends the cached relay states
        /// unchanged together with those voltages.
        /// </summary>
        private void PADClient_SetOldPadVoltageEvent(double channel0, double channel1)
        {
            try
            {
                SetRelaysAndOutputVoltage(RelayAction.None, RelayAction.None, RelayAction.None, RelayAction.None, RelayAction.None, RelayAction.None, RelayAction.None, RelayAction.None, channel0, channel1);
            }
            catch (Exception ex)
            {
                Debug(nameof(PADClient_SetOldPadVoltageEvent), ex);
               
            }
        }

        /// <summary>
        /// Returns the host's first IPv4 address as text, or an empty string when the serial is not
        /// an integer, resolution fails, or no IPv4 address is found.
        /// </summary>
        public string Get_PAD_IP(string serial_number)
        {
            string ip_address = "";
            try
            {
                int serial;
                if (int.TryParse(serial_number, out serial))
                {
                    var str_number = serial_number;
                    // Left-pads with zeros to five characters. For example, "42" becomes "00042"
                    // and the host name "padrtx-b-00042". Strings of five or more characters stay
                    // as they are.
                    for (int i = str_number.Length; i < 5; i++)
                    {
                        str_number = "0" + str_number;
                    }
                    str_number = "padrtx-b-" + str_number;
                    // First throws when no address is IPv4. The catch below then leaves the result
                    // empty.
                    ip_address = Dns.GetHostAddresses(str_number).First(
                        address => address.AddressFamily == AddressFamily.InterNetwork).ToString();


                }
               
            }
            catch (Exception ex)
            {
                Debug(nameof(PADClient_SetOldPadVoltageEvent), ex);
                
            }
            return ip_address;

        }

        #endregion
        #region enum

        /// <summary>
        /// Industrial_Edition has no mapping in InitializePad.
        /// </summary>
        public enum PAD_Models
        {
            Pad728, Pad837, PadRTX,
            Industrial_Edition
        }

        /// <summary>
        /// The second row holds aliases. ON, Up and Closed act as Close, OFF, Off and Down act as
        /// Open, and Lasts_State and NO_CHANGE leave a relay as cached.
        /// </summary>
        public enum RelayAction
        {
            Close, Open, None,
            Closed = Close, ON = Close, Up = Close, OFF = Open, Off = Open, Down = Open, Lasts_State = None, NO_CHANGE = None
        }

        /// <summary>
        /// Read by Reconnect. TillTheEndOfTime retries without limit, UseConfiguredLimit stops
        /// after ReconnectionAttemptsLimit tries, and Never gives up at once.
        /// </summary>
        public enum Reconnection_Options
        {
            TillTheEndOfTime,
            UseConfiguredLimit,
            Never
        }

        /// <summary>
        /// Same names as the client's timer statuses that PAD_WorkingModeChanged maps into it.
        /// </summary>
        public enum WorkingMode
        {
            None, SendStatus, Scope, AutoStatus, FastStatus
        }

        /// <summary>
        /// Passed through Start_Fast_Adquisition to choose the fast acquisition socket type.
        /// </summary>
        public enum Socket_Type
        {
            TCP, UDP
        }
        #endregion
    }
}
