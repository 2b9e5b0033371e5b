/*
 * Runs a brake tester as a state machine driven by PAD data updates. Each update from PAD_Manager
 * runs PAD_PADChanged, which reads the presence and emergency-stop inputs, the pulse counters and
 * the analog force channels, moves BRAKETESTER_STATUS through vehicle detection, waiting for start
 * and the running test, and announces changes through static events. Forces come from the zero
 * voltages and factors in Calibration_Manager.CURRENT and go into the shared Braketester_Values;
 * the Calibration_* methods capture those zero points and factors from the live inputs and save
 * them. Callers switch the motor relays with Start_Brake_Tester_Motors and
 * Stop_Brake_Tester_Motors, and use Enable/Disable_Braketester_Process to let the handler act on
 * updates or ignore them. Initialize must run first, because it fetches the shared managers and
 * subscribes to the PAD events.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Brarano.Classes
{
    public class BraketesterController
    {
        /// <summary>
        /// Shared instance. Calibration_Manager fetches this one, so state set by the PAD handlers
        /// is reached through it.
        /// </summary>
        public static BraketesterController Instance { get; } = new BraketesterController();

        /// <summary>
        /// States of the test cycle. In this class Vehicle_In and Test_End are only announced
        /// through the event and are never stored in BRAKETESTER_STATUS. PAD_PADChanged has no case
        /// for None, Setting_Braketester or Test_End, so updates are ignored while the status holds
        /// one of them.
        /// </summary>
        public enum Braketester_Status
        {
            None,
            Waiting_vehicle,
            Vehicle_In,
            Vehicle_In_Waiting_Start,
            Test_Started,
            Test_End,
            Calibrating,
            Setting_Braketester,
            Emergency_Stop_Active,
        }

        Settings_Manager SETTINGS;
        Calibration_Manager CALIBRATION;
        PAD_Values PAD_VALUES;
        Debug_Manager DEBUG;
        PAD_Manager PAD;
        Braketester_Values BRAKETESTER_VALUES;

        /// <summary>
        /// Runs from the first update with both presence inputs on. The state moves to
        /// Vehicle_In_Waiting_Start only after VEHICLE_DETECTION_TIME seconds of uninterrupted
        /// presence.
        /// </summary>
        Stopwatch STOPWATCH_VEHICLE_DETECTION;
        /// <summary>
        /// Started when the motors are switched on. While it runs, Check_Pulses skips the
        /// minimum-pulse check so the rollers can spin up.
        /// </summary>
        Stopwatch STOPWATCH_MOTORS_STARTING;

        /// <summary>
        /// Braketester_Stopped_By_User stays set after a user stop until a start with
        /// Braketester_Started_By_User clears it. Force_Braketester_Process_Stop makes
        /// PAD_PADChanged ignore every update.
        /// </summary>
        bool Braketester_Stopped_By_User, Force_Braketester_Process_Stop;
        /// <summary>
        /// Counts the updates discarded at the start of a test. It is reset to 0 by
        /// Start_Brake_Tester_Motors and stops growing once it reaches PAD_DISCARDED_DATAGRAMS.
        /// </summary>
        int ReceivedDatagrams;
        /// <summary>
        /// Half the last nonzero imbalance, with its sign showing the stronger side: negative for
        /// left, positive for right. Calculate_Imbalance leaves it unchanged when it returns 0.
        /// </summary>
        public double Imbalance_To_Display_In_Gauge;


        //Delay para arranque de motores del equipo (manteniendo la configuracion que el PA1 que viene del fabricante)
        private const int DELAY_BETWEEN_MOTORS_START = 300;

        /// <summary>
        /// LED modes passed to PAD.Set_Led_Status. Green steady marks a vehicle first detected,
        /// green fast marks motors started, red fast marks a user stop, and off marks any other
        /// stop.
        /// </summary>
        public enum Led_Status
        {
            Off,
            Red_No_Blinking,
            Red_Slow_Blinking,
            Red_Fast_Blinking,
            Blue_No_Blinking,
            Blue_Slow_Blinking,
            Blue_Fast_Blinking,
            Green_No_Blinking,
            Green_Slow_Blinking,
            Green_Fast_Blinking,
            Purple_No_Blinking,
            Purple_Slow_Blinking,
            Purple_Fast_Blinking
        }

        /// <summary>
        /// Static, so subscribers attach without the instance. Handlers run synchronously on
        /// whichever thread raises it, inside the PAD handler or the calling public method.
        /// </summary>
        public static event Braketester_Status_Changed BraketesterStatusChanged;
        public delegate void Braketester_Status_Changed(Braketester_Status status);

        /// <summary>
        /// Chooses which pair of relays Start_Brake_Tester_Motors closes, one after the other.
        /// </summary>
        public enum Test_Side
        {
            Both,
            Left_4x4,
            Right_4x4,
        }

        /// <summary>
        /// Carries no data; subscribers read the new figures from Braketester_Values.Instance after
        /// a force update in the Calibrating or Test_Started state.
        /// </summary>
        public static event Braketester_Values_Received BraketesterValuesReceived;
        public delegate void Braketester_Values_Received();

        /// <summary>
        /// Re-raises PAD_Manager's connection status for subscribers of this class.
        /// </summary>
        public static event ConnectionStatus_Changed PADConnectionStatusChanged;
        public delegate void ConnectionStatus_Changed(PAD_Library.ConnectionStatus status);


        public BraketesterController()
        {
        }

        /// <summary>
        /// Links the shared managers and subscribes to the PAD events. Each call adds the handlers
        /// again, so a second call would run PAD_PADChanged twice per update.
        /// </summary>
        public void Initialize()
        {
            try
            {
                BRAKETESTER_VALUES = Braketester_Values.Instance;
                SETTINGS           = Settings_Manager.Instance;
                CALIBRATION        = Calibration_Manager.Instance;
                PAD_VALUES         = PAD_Values.Instance;
                DEBUG              = Debug_Manager.Instance;

                STOPWATCH_VEHICLE_DETECTION = new Stopwatch();
                STOPWATCH_MOTORS_STARTING   = new Stopwatch();

                PAD = PAD_Manager.Instance;
                PAD_Manager.PADConnectionStatusChanged += PAD_PADConnectionStatusChanged;
                PAD_Manager.PADChannged                += PAD_PADChanged;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Returns false, after logging, if the PAD query throws.
        /// </summary>
        public bool isConnected()
        {
            var flag = false;

            try
            {
                flag = PAD.isConnected();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return flag;
        }


        /// <summary>
        /// Handles each PAD data update according to the stored status. Check_Presence can itself
        /// switch the status to Emergency_Stop_Active and raise the event mid-case, which is why
        /// several branches test the status again before overwriting it.
        /// </summary>
        private void PAD_PADChanged(PAD_Library.PAD_Data e)
        {
            try
            {
                // While the process is disabled, every update is dropped, including emergency-stop
                // release and calibration readings.
                if (!Force_Braketester_Process_Stop)
                {
                    switch (BRAKETESTER_STATUS)
                    {
                        case Braketester_Status.Emergency_Stop_Active:

                            // The status leaves Emergency_Stop_Active only here, once the input
                            // drops. Is_Emergency_Stop_Active sets that state but never clears it.
                            if (!Is_Emergency_Stop_Active())
                            {
                                BRAKETESTER_STATUS = Braketester_Status.Waiting_vehicle;
                                BraketesterStatusChanged?.Invoke(BRAKETESTER_STATUS);
                            }

                            break;
                        case Braketester_Status.Calibrating:

                            Double force = 0;
                            // During calibration the force is in the units of the reference force
                            // given to Calibration_*_Force_Full, with no division by 1000. For
                            // example, a reading of 2.5 with zero 0.5 and factor 0.004 gives 500.
                            force = (Math.Abs((PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_LEFT_FORCE_CHANNEL] - CALIBRATION.CURRENT.BRAKE_TESTER_CAL_LEFT_VOLS_ZERO)) / CALIBRATION.CURRENT.BRAKE_TESTER_CAL_LEFT_FACTOR);

                            if (force < 0)
                                force = 0;

                            BRAKETESTER_VALUES.Left_Force = force;

                            force = (Math.Abs((PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_FORCE_CHANNEL] - CALIBRATION.CURRENT.BRAKE_TESTER_CAL_RIGHT_VOLS_ZERO)) / CALIBRATION.CURRENT.BRAKE_TESTER_CAL_RIGHT_FACTOR);

                            if (force < 0)
                                force = 0;

                            BRAKETESTER_VALUES.Right_Force = force;

                            BraketesterValuesReceived?.Invoke();

                            break;
                        // Vehicle detection. The first update with both presence inputs on starts
                        // the stopwatch; presence must then hold for VEHICLE_DETECTION_TIME
                        // seconds before the state advances.
                        case Braketester_Status.Waiting_vehicle:

                            //Se detecta un vehículo en las presencias
                            if (Check_Presence())
                            {
                                //Ya se detecto el vehiculo, por lo que se lanza el cronometro para comprobar pulsos
                                if (STOPWATCH_VEHICLE_DETECTION.IsRunning)
                                {
                                    //Comprobando. Al pasar tiempo se da por buena la detección de vehículo
                                    if (STOPWATCH_VEHICLE_DETECTION.Elapsed.TotalSeconds > SETTINGS.CURRENT.VEHICLE_DETECTION_TIME)
                                    {
                                        // The values are cleared on arrival so the new test starts
                                        // from zero maxima. No event is raised here; the next
                                        // update, handled in Vehicle_In_Waiting_Start, announces
                                        // the state.
                                        STOPWATCH_VEHICLE_DETECTION.Reset();
                                        BRAKETESTER_STATUS = Braketester_Status.Vehicle_In_Waiting_Start;
                                        BRAKETESTER_VALUES.Initialize();
                                    }
                                }
                                else //Vehiculo detectado e informamos a la ventana principal de que se puede comenzar
                                {
                                    // After a user stop, the arrival is not announced and the LED
                                    // stays red. The stopwatch still runs, so the state still
                                    // advances to Vehicle_In_Waiting_Start.
                                    if (!Braketester_Stopped_By_User)
                                    {
                                        BraketesterStatusChanged?.Invoke(Braketester_Status.Vehicle_In);
                                        PAD.Set_Led_Status(Led_Status.Green_No_Blinking);
                                    }

                                    STOPWATCH_VEHICLE_DETECTION.Restart();
                                }
                            }
                            else //No hay vehiculo y el cronometro de detección sigue corriendo
                            {
                                // A gap in presence resets the detection time, so the vehicle must
                                // be present for the full time again. Waiting_vehicle is announced
                                // only if a timing was under way.
                                if (STOPWATCH_VEHICLE_DETECTION.IsRunning)
                                {
                                    STOPWATCH_VEHICLE_DETECTION.Reset();

                                    if (BRAKETESTER_STATUS != Braketester_Status.Emergency_Stop_Active)
                                        BraketesterStatusChanged?.Invoke(Braketester_Status.Waiting_vehicle);
                                }
                            }

                            break;
                        // If the vehicle leaves, the status reverts to Waiting_vehicle so the
                        // detection time is applied again on the next arrival.
                        case Braketester_Status.Vehicle_In_Waiting_Start:

                            //Si el vehiculo sigue sobre las placas anunciamos al usuario que ya puede arrancar los motores
                            if (Check_Presence())
                                BraketesterStatusChanged?.Invoke(Braketester_Status.Vehicle_In_Waiting_Start);
                            else
                            {
                                //Si se detecta parada de emergencia comprobamos que el estado haya cambiado antes de anunciarlo
                                if (BRAKETESTER_STATUS != Braketester_Status.Emergency_Stop_Active)
                                {
                                    // Reached only when presence is lost without an emergency
                                    // stop. Under an emergency stop, Check_Presence has already
                                    // stored and announced Emergency_Stop_Active.
                                    BRAKETESTER_STATUS = Braketester_Status.Waiting_vehicle;
                                    BraketesterStatusChanged?.Invoke(Braketester_Status.Waiting_vehicle);
                                }
                            }

                            break;
                        // Running test. Forces are only recorded while presence holds and
                        // Check_Pulses passes; any other path stops the motors.
                        case Braketester_Status.Test_Started:

                            //Si el vehiculo sigue en posición comprobamos pulsos, si no es que se ha retirado el vehiculo y anunciaremos el final del test
                            if (Check_Presence())
                            {
                                // The first PAD_DISCARDED_DATAGRAMS updates after a start are only
                                // counted. With a setting of 5, the counter goes 0 to 5 over five
                                // updates, and the sixth update is the first one recorded.
                                if (Check_Pulses())
                                {
                                    //Sobreescribimos los valores de fuerza con los nuevos valores.
                                    if (ReceivedDatagrams >= SETTINGS.CURRENT.PAD_DISCARDED_DATAGRAMS)
                                    {
                                        force = (Math.Abs((PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_LEFT_FORCE_CHANNEL] - CALIBRATION.CURRENT.BRAKE_TESTER_CAL_LEFT_VOLS_ZERO)) / CALIBRATION.CURRENT.BRAKE_TESTER_CAL_LEFT_FACTOR);
                                        // During a test the force is divided by 1000, so it is in
                                        // thousandths of the calibration reference units; a
                                        // reading that gives 500 during calibration gives 0.5
                                        // here.
                                        force /= 1000;

                                        if (force < 0)
                                            force = 0;

                                        BRAKETESTER_VALUES.Left_Force = force;

                                        //Guardamos el máximo para calcular el peso
                                        if (force > BRAKETESTER_VALUES.Max_Left_Force)
                                            BRAKETESTER_VALUES.Max_Left_Force = force;

                                        force = (Math.Abs((PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_FORCE_CHANNEL] - CALIBRATION.CURRENT.BRAKE_TESTER_CAL_RIGHT_VOLS_ZERO)) / CALIBRATION.CURRENT.BRAKE_TESTER_CAL_RIGHT_FACTOR);
                                        force /= 1000;

                                        if (force < 0)
                                            force = 0;

                                        BRAKETESTER_VALUES.Right_Force = force;

                                        //Guardamos el máximo para calcular el peso
                                        if (force > BRAKETESTER_VALUES.Max_Right_Force)
                                            BRAKETESTER_VALUES.Max_Right_Force = force;

                                        // The imbalance uses the instant forces, not the maxima.
                                        BRAKETESTER_VALUES.Imbalance = Calculate_Imbalance(BRAKETESTER_VALUES.Left_Force, BRAKETESTER_VALUES.Right_Force);

                                        BraketesterValuesReceived?.Invoke();
                                    }
                                    else
                                    {
                                        ReceivedDatagrams++;
                                    }
                                }
                                else //Parada de emergencia o pérdida de comunicación, paramos inmediatamente los motores y anunciamos el estado de parada
                                {
                                    // Reached when a counter is at or below the minimum after the
                                    // start window, or when Check_Pulses threw. Status None makes
                                    // later updates fall through the switch until
                                    // Enable_Braketester_Process or Change_Braketester_Status sets
                                    // a handled state.
                                    Stop_Brake_Tester_Motors(false);

                                    BRAKETESTER_STATUS = Braketester_Status.None;
                                    BraketesterStatusChanged?.Invoke(Braketester_Status.Test_End);
                                }
                            }
                            else //Si el usuario abandona el vehiculo mientras se está midiendo, cambiamos el estado de la maquina y anunciamos el cambio de estado
                            {
                                //Ante posibles avisos, paramos los motores
                                Stop_Brake_Tester_Motors(false);

                                // If presence failed because of an emergency stop, the status is
                                // already Emergency_Stop_Active. It is kept, so the emergency case
                                // can release it, and no Test_End is raised.
                                if (BRAKETESTER_STATUS != Braketester_Status.Emergency_Stop_Active)
                                {
                                    BRAKETESTER_STATUS = Braketester_Status.Waiting_vehicle;
                                    BraketesterStatusChanged?.Invoke(Braketester_Status.Test_End);
                                }
                            }

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Forwards the status first. The switch then does nothing further for any of its cases.
        /// </summary>
        private void PAD_PADConnectionStatusChanged(PAD_Library.ConnectionStatus status)
        {
            try
            {
                PADConnectionStatusChanged?.Invoke(status);

                switch (status)
                {
                    case PAD_Library.ConnectionStatus.Connected:

                        break;
                    case PAD_Library.ConnectionStatus.Disconnected:

                        break;
                    case PAD_Library.ConnectionStatus.NotFound:

                        break;
                    case PAD_Library.ConnectionStatus.Timeout:

                        break;
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Public and written both by the PAD handler and by the public methods. Its starting value
        /// lets detection run as soon as updates arrive.
        /// </summary>
        public Braketester_Status BRAKETESTER_STATUS = Braketester_Status.Waiting_vehicle;

        /// <summary>
        /// Returns the difference as a percentage of the larger force. For example, left 4 and
        /// right 3 give (1/4)*100 = 25 and a gauge value of -12.5. Equal forces, or any force at or
        /// below 0, return 0.
        /// </summary>
        public double Calculate_Imbalance(double left, double right)
        {
            var imbalance = 0d;

            try
            {
                //Si ambas fuerzas son mayores de 0, calculamos el desquilibrio
                if (left > 0 && right > 0)
                {
                    if (left > right)
                    {
                        imbalance = (((left - right) / left) * 100);
                        Imbalance_To_Display_In_Gauge = (imbalance / 2) * -1;
                    }
                    else if (left < right)
                    {
                        imbalance = (((right - left) / right) * 100);
                        Imbalance_To_Display_In_Gauge = imbalance / 2;
                    }
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return imbalance;
        }

        /// <summary>
        /// Only Waiting_vehicle, Calibrating and Setting_Braketester are applied; any other status
        /// passed in is ignored. Neither Calibrating nor Setting_Braketester stops motors that may
        /// be running.
        /// </summary>
        public void Change_Braketester_Status(Braketester_Status status)
        {
            try
            {
                switch (status)
                {
                    case Braketester_Status.Waiting_vehicle:
                        BRAKETESTER_STATUS = Braketester_Status.Waiting_vehicle;
                        // Clearing both timers means the detection time starts over and the pulse
                        // check is not skipped.
                        this.STOPWATCH_VEHICLE_DETECTION.Reset();
                        this.STOPWATCH_MOTORS_STARTING.Reset();

                        break;
                    case Braketester_Status.Calibrating:
                        BRAKETESTER_STATUS = Braketester_Status.Calibrating;

                        break;
                    case Braketester_Status.Setting_Braketester:
                        BRAKETESTER_STATUS = Braketester_Status.Setting_Braketester;

                        break;
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// True only when no emergency stop is active and both the left and right presence inputs
        /// are on. It can store and announce Emergency_Stop_Active as a side effect.
        /// </summary>
        private bool Check_Presence()
        {
            try
            {
                //Si no se detecta la parada de emergencia, hay que mirar si el vehiculo esta en la posición de placa, en ese caso
                //anunciamos que el vehiculo esta presente y será posible arrancar los motores
                if (!Is_Emergency_Stop_Active())
                    if (PAD_VALUES.Digital_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_LEFT_PRESENCE_CHANNEL] && PAD_VALUES.Digital_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_PRESENCE_CHANNEL])
                        return true;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return false;
        }

        /// <summary>
        /// Side effect: on the first detection it stores Emergency_Stop_Active and raises the event
        /// once; later calls while the input stays on raise nothing.
        /// </summary>
        private bool Is_Emergency_Stop_Active()
        {
            var flag = false;

            try
            {
                // The channel setting counts from 1, and 0 turns the check off. Channel 3, for
                // example, reads Digital_Inputs[2].
                if (SETTINGS.CURRENT.EMERGENCY_STOP_CHANNEL > 0)
                {
                    if (PAD_VALUES.Digital_Inputs[SETTINGS.CURRENT.EMERGENCY_STOP_CHANNEL - 1])
                    {
                        flag = true;

                        //Se ha detectado parada y no es la misma posición informamos y paramos los relés
                        if (BRAKETESTER_STATUS != Braketester_Status.Emergency_Stop_Active)
                        {
                            BRAKETESTER_STATUS = Braketester_Status.Emergency_Stop_Active;
                            BraketesterStatusChanged?.Invoke(BRAKETESTER_STATUS);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return flag;
        }



        /// <summary>
        /// Returns true during the start window or when both counters exceed the minimum, and false
        /// otherwise or on an exception.
        /// </summary>
        private bool Check_Pulses()
        {
            try
            {
                // Counter index 0 to 3 picks Counter0 to Counter3. Any other index leaves the
                // count at 0.
                if (!STOPWATCH_MOTORS_STARTING.IsRunning)
                {
                    ulong leftPulses = 0;
                    ulong rightPulses = 0;

                    switch (SETTINGS.CURRENT.BRAKE_TESTER_LEFT_COUNTER)
                    {
                        case 0:
                            leftPulses = PAD_VALUES.Counter0;
                            break;
                        case 1:
                            leftPulses = PAD_VALUES.Counter1;
                            break;
                        case 2:
                            leftPulses = PAD_VALUES.Counter2;
                            break;
                        case 3:
                            leftPulses = PAD_VALUES.Counter3;
                            break;
                    }

                    switch (SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_COUNTER)
                    {
                        case 0:
                            rightPulses = PAD_VALUES.Counter0;
                            break;
                        case 1:
                            rightPulses = PAD_VALUES.Counter1;
                            break;
                        case 2:
                            rightPulses = PAD_VALUES.Counter2;
                            break;
                        case 3:
                            rightPulses = PAD_VALUES.Counter3;
                            break;
                    }

                    // Both sides must be strictly above the minimum. With a minimum of 10, a left
                    // count of 10 fails.
                    if (leftPulses <= (ulong)SETTINGS.CURRENT.BRAKE_TESTER_MINIMUM_PULSES || rightPulses <= (ulong)SETTINGS.CURRENT.BRAKE_TESTER_MINIMUM_PULSES)
                        return false;
                }
                else
                {
                    // One second after the start the window closes and the values are cleared.
                    // Forces and maxima recorded while the rollers spun up are dropped, and from
                    // the next call the counters are checked.
                    if (STOPWATCH_MOTORS_STARTING.ElapsedMilliseconds > 1000)
                    {
                        STOPWATCH_MOTORS_STARTING.Reset();

                        //Initializing brake_braketester values before receiving new valid values
                        BRAKETESTER_VALUES.Initialize();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return false;
        }

        /// <summary>
        /// Sets the left factor to volts per unit of ReferenceForce and saves it. Capture the zero
        /// first, because the factor uses the stored zero. For example, zero 0.5, reading 2.5 and
        /// reference 500 give 0.004. A reference of 0 gives an infinite or NaN factor, because the
        /// division is floating-point.
        /// </summary>
        public void Calibration_Left_Force_Full(int ReferenceForce)
        {
            try
            {
                CALIBRATION.CURRENT.BRAKE_TESTER_CAL_LEFT_FACTOR = (Math.Abs((PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_LEFT_FORCE_CHANNEL] - CALIBRATION.CURRENT.BRAKE_TESTER_CAL_LEFT_VOLS_ZERO)) / ReferenceForce);

                CALIBRATION.Export();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Right-side counterpart of Calibration_Left_Force_Full, using the stored right zero.
        /// </summary>
        public void Calibration_Right_Force_Full(int ReferenceForce)
        {
            try
            {
                CALIBRATION.CURRENT.BRAKE_TESTER_CAL_RIGHT_FACTOR = (Math.Abs((PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_FORCE_CHANNEL] - CALIBRATION.CURRENT.BRAKE_TESTER_CAL_RIGHT_VOLS_ZERO)) / ReferenceForce);

                CALIBRATION.Export();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Stores the present left reading as the zero voltage and saves it. Any factor taken
        /// earlier was based on the old zero.
        /// </summary>
        public void Calibration_Left_Force_Zero()
        {
            try
            {
                CALIBRATION.CURRENT.BRAKE_TESTER_CAL_LEFT_VOLS_ZERO = PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_LEFT_FORCE_CHANNEL];

                CALIBRATION.Export();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Right-side counterpart of Calibration_Left_Force_Zero.
        /// </summary>
        public void Calibration_Right_Force_Zero()
        {
            try
            {
                CALIBRATION.CURRENT.BRAKE_TESTER_CAL_RIGHT_VOLS_ZERO = PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_FORCE_CHANNEL];

                CALIBRATION.Export();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Lets PAD_PADChanged act on updates again and restarts detection from Waiting_vehicle.
        /// </summary>
        public void Enable_Braketester_Process()
        {
            try
            {
                Force_Braketester_Process_Stop = false;
                BRAKETESTER_STATUS = Braketester_Status.Waiting_vehicle;

                // If a vehicle is already present, nothing is announced here; the next update
                // starts timing and announces Vehicle_In.
                if(!Check_Presence())
                    BraketesterStatusChanged?.Invoke(BRAKETESTER_STATUS);

                STOPWATCH_VEHICLE_DETECTION.Reset();
                STOPWATCH_MOTORS_STARTING.Reset();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Blocks the handler first and then stops the motors. The status is left at
        /// Waiting_vehicle for when the process is enabled again.
        /// </summary>
        public void Disable_Braketester_Process()
        {
            try
            {
                Force_Braketester_Process_Stop = true;

                Stop_Brake_Tester_Motors();

                BRAKETESTER_STATUS = Braketester_Status.Waiting_vehicle;

                STOPWATCH_VEHICLE_DETECTION.Reset();
                STOPWATCH_MOTORS_STARTING.Reset();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        public void Stop_Brake_Tester_Motors(bool Stopped_By_User = false)
        {
            try
            {
                // Opens all six relays, whatever side was started.
                PAD.Relays_Control(PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, true);

                //Si venimos de un stop realizado por el usuario antes de que el vehiculo haya subido, no vamos a parar los motores
                //hasta que el vehiculo se retire.
                if (Stopped_By_User)
                {
                    // The flag is only ever set here. A later stop with false does not clear it
                    // and keeps the LED red.
                    this.Braketester_Stopped_By_User = Stopped_By_User;
                    PAD.Set_Led_Status(Led_Status.Red_Fast_Blinking);
                }
                else
                {
                    if (Braketester_Stopped_By_User)
                        PAD.Set_Led_Status(Led_Status.Red_Fast_Blinking);
                    else
                        PAD.Set_Led_Status(Led_Status.Off);
                }

                // Resetting the start timer means a restarted test goes through a fresh start
                // window.
                STOPWATCH_MOTORS_STARTING.Reset();
                STOPWATCH_VEHICLE_DETECTION.Reset();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Acts only in Vehicle_In_Waiting_Start and returns true only when the motors were
        /// switched on. It blocks the caller for DELAY_BETWEEN_MOTORS_START milliseconds.
        /// </summary>
        public bool Start_Brake_Tester_Motors(Test_Side test_Side, bool Braketester_Started_By_User = false)
        {
            var flag = false;

            try
            {
                switch (BRAKETESTER_STATUS)
                {
                    case Braketester_Status.Vehicle_In_Waiting_Start:

                        //El usuario se ha bajado y vuelto a subir a la placa, iniciamos el primer test a mano para no perder
                        //la posición relativa correcta.
                        if (Braketester_Stopped_By_User & Braketester_Started_By_User)
                        {
                            // After a user stop, only a start that is marked as coming from the
                            // user clears the flag; any other start returns false.
                            Braketester_Stopped_By_User = false;
                        }

                        if(!Braketester_Stopped_By_User)
                        {
                            flag = true;

                            // Restarts the count of updates to discard before forces are recorded.
                            ReceivedDatagrams = 0;

                            PAD.Set_Led_Status(Led_Status.Green_Fast_Blinking);

                            switch (test_Side)
                            {
                                case Test_Side.Both:
                                    // Both: relay 1 closes first, then relay 2 closes while relay
                                    // 1 keeps its state. The two closings are spaced by the delay.
                                    PAD.Relays_Control(PAD_Library.PAD.RelayAction.Closed, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, false);
                                    Thread.Sleep(DELAY_BETWEEN_MOTORS_START);
                                    PAD.Relays_Control(PAD_Library.PAD.RelayAction.Lasts_State, PAD_Library.PAD.RelayAction.Closed, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, false);
                                    BRAKETESTER_STATUS = Braketester_Status.Test_Started;
                                    break;
                                case Test_Side.Left_4x4:
                                    // Left_4x4: relay 1 first, then relay 4 while relay 1 keeps
                                    // its state and relay 2 opens.
                                    PAD.Relays_Control(PAD_Library.PAD.RelayAction.Closed, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, false);  //Derecho
                                    Thread.Sleep(DELAY_BETWEEN_MOTORS_START);
                                    PAD.Relays_Control(PAD_Library.PAD.RelayAction.Lasts_State, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Closed, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, false);
                                    BRAKETESTER_STATUS = Braketester_Status.Test_Started;
                                    break;
                                case Test_Side.Right_4x4:
                                    // Right_4x4: relay 2 first, then relay 3 while relay 2 keeps
                                    // its state and relay 1 opens.
                                    PAD.Relays_Control(PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Closed, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, false);  //Izquierdo
                                    Thread.Sleep(DELAY_BETWEEN_MOTORS_START);
                                    PAD.Relays_Control(PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Lasts_State, PAD_Library.PAD.RelayAction.Closed, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, PAD_Library.PAD.RelayAction.Open, false);
                                    BRAKETESTER_STATUS = Braketester_Status.Test_Started;
                                    break;
                            }

                            // Opens the one-second window in which Check_Pulses skips the
                            // minimum-pulse check.
                            STOPWATCH_MOTORS_STARTING.Restart();
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
            
            return flag;
        }
    }
}
