using System;
using System.IO;
using System.Net.Sockets;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Print;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.Navigation;
using Infragistics.Controls.Gauges;
using Infragistics.Controls.Grids;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using Dortetia.DexterLib;
using Dortetia.DexterLib.Listeners;
using Dortetia.DexterLib.Listeners.Single;
using Brarano.Classes;
using Brarano.Common;
using OxyPlot;
using OxyPlot.Xamarin.Android;
using Element = iTextSharp.text.Element;
using PageSize = iTextSharp.text.PageSize;

namespace Brarano
{
    [Activity
    (
    Label = "@string/app_name",
    MainLauncher = true, 
    Icon = "@drawable/Logo", 
    Theme = "@style/Theme.DesignDemo",
    ScreenOrientation = ScreenOrientation.Landscape)
    ]
    public partial class MainActivity : AppCompatActivity, IPermissionListener
    {


        #region Definición de clases
        //Clase que gestiona la activación.
        private Classes.Activation_Manager ACTIVATION;
        //Clase que gestiona los ajustes de la aplicación.
        private Settings_Manager SETTINGS;
        //Clase que gestiona la depuración
        private Debug_Manager DEBUG = Debug_Manager.Instance;
        //Clase que gestiona la calibración
        private Calibration_Manager CALIBRATION;
        //Clase que gestiona la notificación de valores del frenómetro.
        private BraketesterController BRAKETESTER;
        //Clase que gestiona la recepción de medidas del frenómetro.
        private Braketester_Values BRAKETESTER_VALUES;
        //Clase con utilidades de la aplicación.
        private Utils UTILS;
        //Clase que gestiona la recepción de medidas de la PAD.
        private PAD_Values PAD_VALUES;
        //Clase que gestiona la obtención de medidas de la PAD.
        private PAD_Manager PAD;
        //Clase que gestiona la suspensión
        private Suspensiontester SUSPENSION;
        //Clase que gestiona los resultados
        private Results RESULTS;
        private Sideslip_Test SIDESLIP;
        private Language_Manager LANGUAGE;

        #endregion

        #region Define Controles Formulario
        #region Define vista activación
        private TextView BtnValidateActivation;
        private TextView BtnCopyIdentificationCode;

        #endregion
        #region Define elementos Main

        //Control MENÚ hamburguesa
        private DrawerLayout Drawer_Layout;
        //Vista del menú de navegación, para manejar animaciones (por si algún día las hay)
        private NavigationView navigationView;
        //Layout Principal
        private LinearLayout Main_Layout;
        //Layout que contiene los ajustes de la aplicación
        private HorizontalScrollView General_Settings_Layout;
        //Layout que contiene los ajustes del frenómetro
        private HorizontalScrollView Braketest_Settings_Layout;
        //Layout que contiene los ajustes de la suspensión
        private HorizontalScrollView Suspension_Settings_Layout;
        //Layout que contiene los ajustes del Sideslip
        private HorizontalScrollView Sideslip_Settings_Layout;
        //Layout que contiene la calibración de la PAD
        private LinearLayout PadCalibrationLayout;
        //Layout que contiene la calibración de la suspensión
        private LinearLayout SuspensionCalibrationLayout;
        //Layout que contiene la calibración del Sideslip
        private LinearLayout SideslipCalibrationLayout;
        //Barra de mensajes
        private TextView TopBarMessage;
        //Layout de la base de datos
        private FrameLayout Database_Layout;
        //Layout de resultados de Sideslip
        private LinearLayout Sideslip_Results_Layout;
        //Layout de elección de botones de la selección de resultados de frenómetro.
        private LinearLayout Results_Selecetion_Layout;
        //Layout de contraseña
        private LinearLayout Password_Layout;
        //Icono indicador de conexión de la PAD en pantalla principal.
        private ImageView Main_Pad_Connection_Status;
        //Layout que contiene el botón de resultados de frenómetro en principal.
        private LinearLayout Brake_Results_Button;
        //Layout que contiene el botón de resultados de Sideslip en principal.
        private LinearLayout Sidelip_Results_Button;
        //Control que contiene el GIF del logo en pantalla principal.
        private Felipecsl.GifImageViewLibrary.GifImageView myGIFImage;
        //Layout que contiene los botones en vista principal.
        private LinearLayout Main_Buttons_Layout;
        //Layout que contiene los botones cuando se está realizando el test.
        private LinearLayout Suspension_Buttons_Layout;
        //Layout que contiene los botones cuando se está realizando el test.
        private LinearLayout Sideslip_Buttons_Layout;

        //Layout que contiene los botones de selección de tipo de test de frenómetro.
        private LinearLayout Brake_Selection_Buttons_Layout;
        //Layout que contiene los botones cuando se está realizando el test.
        private LinearLayout Braketest_Buttons_Layout;
        //Layout que contiene los botones en vistas generales.
        private LinearLayout Settings_Buttons_Layout;
        //Layout que contiene los botones en resultados en frenómetro.
        private LinearLayout Brake_Results_Buttons_Layout;
        //Layout que contiene los botones de resultados en suspensión.
        private LinearLayout Suspension_Results_Buttons_Layout;
        //Layout que contiene los botones del Sideslip.
        private LinearLayout Sideslip_Results_Buttons_Layout;
        //Layout que contiene los botones de la base de datos.
        private LinearLayout Database_Buttons_Layout;
        //Layout que contiene los botones de la contraseña.
        private LinearLayout Password_Buttons_Layout;
        // Botón Resultados del control Main
        private Button Button_Main_Results;
        //Botón de abrir menu
        private Button btnOpen_Menu;
        //Botón GUARDAR en ajustes
        private Button btnSave_Settings;
        //Botón CANCELAR en ajustes
        private Button btnCancel_Settings;
        //Botón EXPORTAR en ajustes, termina en maillo
        private Button Button_Export_Settings;
        //Botón de importación de ajustes, termina en maillo
        private Button Button_Import_Settings;
        //Botón del test de frenado de servicio del eje delantero
        private Button Button_Service_Front;
        //Botón del test de frenado de servicio del eje trasero
        private Button Button_Service_Rear;
        //Botón del test de frenado de estacionamiento
        private Button Button_Parking;
        //Botón de resultados de los tests de frenado
        private Button Button_Brake_Results;
        //Botón del test de ovalidad
        private Button Button_Ovality;
        //Botón de parada de los tests de frenado
        private Button Button_Stop_Brake;
        //Botón del test de suspensión del eje delantero
        private Button Button_Suspension_Front;
        //Botón del test de suspensión del eje trasero
        private Button Button_Suspension_Rear;
        //Botón de resultados de los tests de suspensión
        private Button Button_Suspension_Results;
        //Botón que te saca a resultados del frenómetro.
        private Button Button_Brake_Table_Results;
        //Botón para salir de la vista de resultados del frenómetro.
        private Button Button_Close_Results;
        //Botón que te saca  a resultados de la suspensión.
        private Button Button_Suspension_Table_Results;
        //Botón para salir de la vista de resultados de la suspensión.
        private Button Button_Suspension_Close_Results;
        //Botón abrir la base de datos.
        private Button Button_Database;
        private Button Button_New_Vehicle;
        //Botón que inicia el test del Sideslip en eje delantero.
        private Button Button_Sideslip_Front;
        //Botón que inicia el test del Sideslip en eje trasero.
        private Button Button_Sideslip_Rear;
        //Botón que detiene el test del Sideslip
        private Button Button_Sideslip_Cancel;
        //Botón que sale del layout de resultados del Sideslip
        private Button Button_Close_Sideslip_Results;
        //Botón que Guarda los datos temporales de matrícula en base de datos
        private Button Button_Save_Database;
        //Botón que borra los datos temporales en matrícula
        private Button Button_Delete_Database;
        //Botón que carga los resultados guardados en base de datos
        private Button Button_Load_Database;
        //Botón que sale de la pantalla de la base de datos
        private Button Button_Close_Database;
        //Botón que acepta el password para entrar en calibración.
        private Button Button_Accept_Password;
        //Botón que cancela el password de entrada en calibración.
        private Button Button_Cancel_Password;
        //Campo de introducción del password.
        private EditText txtPassword;
        #endregion
        #region Controles del layout de Frenómetro

        //Layout que contiene el test de frenado
        private LinearLayout Braketest_Layout;
        //Gauge del frenómetro izquierdo
        private RadialGaugeView Left_Brake_Gauge;
        //Gauge del frenómetro derecho
        private RadialGaugeView Right_Brake_Gauge;
        //Gauge de la diferencia de frenada
        private RadialGaugeView Difference_Brake_Gauge;
        //Texto que muestra el valor izquierdo durante el test
        private TextView LeftBrakeValue;
        //Texto que muestra el valor derecho durante el test
        private TextView RightBrakeValue;
        #endregion
        #region Controles del layout de Suspensión
        //Layout que contiene los resultados del test de suspensión
        private LinearLayout Suspension_Test_Layout;
        //Layout que contiene el pesaje del test de suspensión
        private LinearLayout Suspension_Weighing_Layout;
        //Layout que contiene el gráfico del test de suspensión
        private LinearLayout Suspension_Graphic_Layout;
        //Texto que contiene el valor del peso de la izquierda
        private TextView SuspensionWeightLeft;
        //Texto que contiene el valor del peso de la derecha
        private TextView SuspensionWeightRight;
        //Texto que contiene el valor del peso total
        private TextView SuspensionTotalWeight;
        //Texto que contiene la eficacia de la izquierda
        private TextView SuspensionEfficiencyLeft;
        //Texto que contiene la eficacia de la derecha
        private TextView SuspensionEfficiencyRight;
        //Texto que contiene la diferencia de fuerza de suspensión
        private TextView SuspensionEfficiencyDifference;

        //Control del gráfico del test de suspensión
        private PlotView Suspension_Test_Plot_View;
        //Serie del lado izquierdo del test de suspensión
        private OxyPlot.Series.LineSeries Left_Suspension;
        //Serie del lado derecho del test de suspensión
        private OxyPlot.Series.LineSeries Right_Suspension;

        //Layout que contiene el test de sideslip
        private LinearLayout Sideslip_Test_Layout;
        //Texto del valor actual del test de Sideslip
        private TextView SideslipCurrentTestValue;
        //Control de gráfico del test de Sideslip
        private PlotView Sideslip_Test_Plot_View;
        //Serie de puntos del test del Sideslip
        private OxyPlot.Series.LineSeries Sideslip_Serie;
        #endregion
        #region Controles de Settings Layout

        //Controls del spinner del motor izquierdo
        private Spinner spinnerLeftMotor;
        //Control del spinner del motor derecho
        private Spinner spinnerRightMotor;
        //Control del spinner del motor izquierdo (marcha atrás)
        private Spinner spinnerReverseLeftMotor;
        //Control del spinner de la presencia del motor derecho (marcha atrás)
        private Spinner spinnerReverseRightMotor;
        //Control del spinner de la presencia del motor izquierdo
        private Spinner spinnerLeftPresence;
        //Control del spinner de la presencia del motor derecho
        private Spinner spinnerRightPresence;
        //Control del spinner del counter izquierdo
        private Spinner spinnerLeftCounter;
        //Control del spinner del counter derecho
        private Spinner spinnerRightCounter;
        //Controles del spinner de las válvulas
        private Spinner spinnerLeftForceChannel;
        //Control del spinner del polo de la válvula de la fuerza de la derecha
        private Spinner spinnerRightForceChannel;
        private Spinner spinnerEmergencyStop;
        //Edittes
        //Control del modificar fuerza minima de frenada
        private EditText txtMinimumBrakeForce;
        //Control del modificar tiempo mínimo para los ruedines
        private EditText txtMinimumBrakeTime;
        //Control del campo de tiempo de detección de vehículo
        private EditText txtVehicleDetectionTime;
        //Control del campo minimo pulsos 
        private EditText txtMinimumPulses;

        //Control del campo superior de resultados
        private EditText txtResultsDisplayTime;
        //Control del campo de tiempo de la resistencia de rodadura
        private EditText txtRollingResistanceTime;
        //Control del campo tiempo de preparación de ovalidad.
        private EditText txtOvalityPreparationTime;
        //Control del campo tiempo de test de ovalidad
        private EditText txtOvalityTime;
        //Control del campo minima fuerza de ovalidad
        private EditText txtOvalityMinForce;
        //Control del campo máxima fuerza de ovalidad
        private EditText txtOvalityMaxForce;

        //Control del edittext de la ip de la PAD
        private EditText txtPadIp;
        //Control del edittext del puerto de la PAD
        private EditText txtPadPort;
        private EditText txtDiscardedDatagrams;
        private EditText txtPadSerial;
        private TextView BtnPadIp;
        private EditText txtPadFrequency;
        //Control del edittext de la media de la PAD
        private EditText txtPadAverageSamples;

        //Control del spinner del idioma seleccionado
        private Spinner spinnerLanguage;
        private TextView BtnLoadLanguage;

        //Control del spinner del motor izquierdo
        private Spinner spinnerSuspensionLeftMotor;
        //Control del spinner del motor derecho
        private Spinner spinnerSuspensionRightMotor;
        //Control del spinner del motor derecho
        private Spinner spinnerLeftWeightChannel;
        //Control del spinner del motor derecho
        private Spinner spinnerRightWeightChannel;
        //Controles del edittexts de ajustes del test de suspensión
        //Control del EditText de mínimo de la báscula
        private EditText txtSuspensionMinimumWeight;
        //Control del EditText de oscilación del peso
        private EditText txtSuspensionWeightOscillation;
        //Control del EditText del tiempo de lectura de la suspensión
        private EditText txtSuspensionReadTime;

        //Control de la selección del canal del Sideslip
        private Spinner spinnerSidelipChannel;
        //Control de variación mínima del Sideslip.
        private EditText txtSideslipMinimumDisplacement;
        //Control del tiempo de test del Sideslip.
        private EditText txtSideslipReadTime;
        #endregion
        #region Controles de Calibration Layout (para el control de la PAD)
        //Control del TextView del valor de calibracion de la fuerza izquierda
        private TextView txtCalibrationLeftForceValue;
        //Control del TextView del valor de calibracion de los voltios izquierda
        private TextView txtCalibrationLeftVoltsValue;
        //Control del TextView del boton que fija el valor actual como Full Scale izquierda
        private LinearLayout btnCalibrationLeftFull;
        //Control del TextView del boton que fija el valor actual como Zero izquierda
        private LinearLayout btnCalibrationLeftZero;

        //Control del TextView del counter de la derecha
        private TextView txtCalibrationLeftCounter;
        //Control del TextView del motor off de la derecha
        private TextView btnCalibrationLeftMotorOff;
        //Control del TextView del motor on de la derecha
        private TextView btnCalibrationLeftMotorOn;

        //Control del TextView del valor de calibracion de la fuerza derecha
        private TextView txtCalibrationRightForceValue;
        //Control del TextView del valor de calibracion de los voltios de la derecha
        private TextView txtCalibrationRightVoltsValue;
        //Control del TextView del boton que fija el valor actual como Full Scale de la derecha
        private LinearLayout btnCalibrationRightFull;
        //Control del TextView del boton que fija el valor actual como Zero de la derecha
        private LinearLayout btnCalibrationRightZero;

        //Control del TextView del counter de la derecha
        private TextView txtCalibrationRightCounter;
        //Control del TextView del motor off de la derecha
        private TextView btnCalibrationRightMotorOff;
        //Control del TextView del motor on de la derecha
        private TextView btnCalibrationRightMotorOn;

        //Control del TextView donde introducir la fuerza de referencia en la calibración
        private EditText txtCalibrationReferenceForce;
        #endregion
        #region Controles de Calibración de Suspensión
        //Control del TextView del valor de calibración del peso de la izquierda
        private TextView txtSuspensionCalibrationLeftWeightValue;
        //Control del TextView del valor de calibración de los voltios de la izquierda
        private TextView txtSuspensionCalibrationLeftVoltsValue;
        //Control del TextView del botón que fija el valor actual como Full Scale de la izquierda
        private LinearLayout btnSuspensionCalibrationLeftFull;
        //Control del TextView del botón que fija el valor actual como Zero de la derecha
        private LinearLayout btnSuspensionCalibrationLeftZero;
        //Control del TextView del motor off de la izquierda
        private TextView btnSuspensionCalibrationLeftMotorOff;
        //Control del TextView del motor on de la izquierda
        private TextView btnSuspensionCalibrationLeftMotorOn;

        //Control del TextView del valor de calibración del peso de la derecha
        private TextView txtSuspensionCalibrationRightWeightValue;
        //Control del TextView del valor de calibración de los voltios de la derecha
        private TextView txtSuspensionCalibrationRightVoltsValue;
        //Control del TextView del botón que fija el valor actual como Full Scale de la derecha
        private LinearLayout btnSuspensionCalibrationRightFull;
        //Control del TextView del botón que fija el valor actual como Zero de la derecha
        private LinearLayout btnSuspensionCalibrationRightZero;
        //Control del TextView del motor off de la derecha
        private TextView btnSuspensionCalibrationRightMotorOff;
        //Control del TextView del motor on de la derecha
        private TextView btnSuspensionCalibrationRightMotorOn;

        //Control del TextView donde introducir el peso de referencia en la calibración de suspensión.
        private EditText txtSuspensionCalibrationReferenceWeight;

        //Control del TextView del valor de desplazamiento del Sideslip.
        private TextView SidelsipCalibrationDisplacement;
        //Control del TextView del valor en voltios del Sideslip.
        private TextView SideslipCalibrationVolts;
        //Control del TextView del botón que fija el valor actual en moverse suficiente de la izquierda.
        private LinearLayout BtnSideslipCalibrationLeftVoltsFull;
        //Control del TextView del botón que fija el valor actual en moverse suficiente de la derecha.
        private LinearLayout BtnSideslipCalibrationRightVoltsFull;
        //Control del TextView del botón que fija el valor actual en no moverse.
        private LinearLayout BtnSideslipCalibrationVoltsZero;
        //Control del TextView del valor de referencia del Sideslip.
        private TextView SideslipReferenceDisplacement;
        #endregion
        #region Controles de Layout de Resultados de Frenómetro
        //Layout que contiene los resultados en diferido del frenómetro
        private FrameLayout Braketest_Results_Layout;
        //Layout que contiene el gráfico de los resultados del frenómetro
        private LinearLayout Braketest_Results_Graphic_Layout;
        //Layout que contiene la tabla de los resultados del frenómetro.
        private ScrollView Braketest_Results_Table_Layout;
        //Control que contiene el gráfico de los resultados del frenómetro
        private PlotView Braketest_Results_Graphic;
        //Serie de los datos del eje delantero izquierdo
        private OxyPlot.Series.LineSeries Left_Front_Brake_LineSerie;
        //Serie de los datos del eje delantero derecho
        private OxyPlot.Series.LineSeries Right_Front_Brake_LineSerie;
        //Serie de los datos del eje trasero izquierdo
        private OxyPlot.Series.LineSeries Left_Rear_Brake_LineSerie;
        //Serie de los datos del eje trasero derecho
        private OxyPlot.Series.LineSeries Right_Rear_Brake_LineSerie;
        //Serie de los datos del eje de estacionamiento izquierdo
        private OxyPlot.Series.LineSeries Left_Parking_Brake_LineSerie;
        //Serie de los datos del eje de estacionamiento derecho
        private OxyPlot.Series.LineSeries Right_Parking_Brake_LineSerie;


        #region Controles de la tabla de resultados del frenómetro
        //Texto que contiene el valor de la resistencia de rodadura izquierda delantera
        private TextView ResultsRollingResistanceFrontLeft;
        //Texto que contiene el valor de la resistencia de rodadura derecha delantera
        private TextView ResultsRollingResistanceFrontRight;
        //Texto que contiene el valor de la resistencia de rodadura izquierda trasera
        private TextView ResultsRollingResistanceRearLeft;
        //Texto que contiene el valor de la resistencia de rodadura dereha trasera
        private TextView ResultsRollingResistanceRearRight;
        //Texto que contiene el valor de la resistencia de rodadura izquierda de estacionamiento
        private TextView ResultsRollingResistanceParkingLeft;
        //Texto que contiene el valor de la resistencia de rodadura derecha de estacionamiento
        private TextView ResultsRollingResistanceParkingRight;

        //Text que contiene el valor de la fuerza máxima izquierda delantera
        private TextView ResultsMaximumForceFrontLeft;
        //Text que contiene el valor de la fuerza máxima derecha delantera
        private TextView ResultsMaximumForceFrontRight;
        //Text que contiene el valor de la fuerza máxima izquierda trasera
        private TextView ResultsMaximumForceRearLeft;
        //Text que contiene el valor de la fuerza máxima derecha trasera
        private TextView ResultsMaximumForceRearRight;
        //Text que contiene el valor de la fuerza máxima izquierda de estacionamiento
        private TextView ResultsMaximumForceParkingLeft;
        //Text que contiene el valor de la fuerza máxima derecha de estacionamiento
        private TextView ResultsMaximumForceParkingRight;
        //Texto que contiene el valor de desequilibrio del eje delantero
        private TextView ResultsImbalanceFront;
        //Texto que contiene el valor de desequilibrio del eje trasero
        private TextView ResultsImbalanceRear;
        //Texto que contiene el valor de desequilibrio del eje de estacionamiento
        private TextView ResultsImbalanceParking;
        //Texto que contiene el valor de la ovalidad del eje delantero izquierda 
        private TextView ResultsOvalityFrontLeft;
        //Texto que contiene el valor de la ovalidad del eje delantero derecha 
        private TextView ResultsOvalityFrontRight;
        //Texto que contiene el valor de la ovalidad del eje trasero izquierda 
        private TextView ResultsOvalityRearLeft;
        //Texto que contiene el valor de la ovalidad del eje traserodereha 
        private TextView ResultsOvalityRearRight;
        //Texto que contiene el valor de la eficacia del eje delantero
        private TextView ResultsBrakeEfficiencyFront;
        //Texto que contiene el valor de la eficacia del eje trasero
        private TextView ResultsBrakeEfficiencyRear;
        //Texto que contiene el valor de la eficacia del eje de estacionamiento
        private TextView ResultsBrakeEfficiencyParking;
        #endregion        
        #endregion
        #region Controles de Layout de Resultados de Suspensión
        //Layout que contiene los resultados de suspensión
        private FrameLayout Suspension_Results_Layout;
        //Layout que contiene el gráfico de los resultados de suspensión.
        private LinearLayout Suspension_Results_Graphic_Layout;
        //Layout que contiene la tabla de resultados de suspensión.
        private ScrollView Suspension_Results_Table_Layout;
        //Control que contiene el gráfico de los resultados de suspensión
        private PlotView Suspension_Results_Graphic;
        //Serie del lado izquierdo delantero del gráfico de resultados de suspensión
        private OxyPlot.Series.LineSeries Left_Front_Suspension_LineSerie;
        //Serie del lado derecho del delantero del gráfico de resultados de suspensión
        private OxyPlot.Series.LineSeries Right_Front_Suspension_LineSerie;
        //Serie del lado izquierdo del trasero del gráfico de resultados de suspensión
        private OxyPlot.Series.LineSeries Left_Rear_Suspension_LineSerie;
        //Serie del lado derecho del trasero del gráfico de resultados de suspensión
        private OxyPlot.Series.LineSeries Right_Rear_Suspension_LineSerie;

        #region Controles de tabla de resultados de Suspensión
        //Titulo del eje delantero.
        private TextView Suspension_Results_Front_Axle_Label;
        //Titulo del eje trasero.
        private TextView Suspension_Results_Rear_Axle_Label;
        //Titulo del lado izquierdo del eje delantero.
        private TextView Suspension_Results_Left1_Label;
        //Titulo del lado derecho del eje delantero.
        private TextView Suspension_Results_Right1_Label;
        //Titulo del lado izquierdo del eje trasero.
        private TextView Suspension_Results_Left2_Label;
        //Titulo del lado derecho del eje trasero.
        private TextView Suspension_Results_Right2_Label;




        //Título peso individual
        private TextView Suspension_Results_Weight_Label;
        //Texto que contiene el valor izquierdo delantero del test de suspensión
        private TextView ResultsSuspensionWeightFrontLeft;
        //Texto que contiene el valor derecho delantero del test de suspensión
        private TextView ResultsSuspensionWeightFrontRight;
        //Texto que contiene el valor izquierdo trasero del test de suspensión
        private TextView ResultsSuspensionWeightRearLeft;
        //Texto que contiene el valor dereho trasero del test de suspensión
        private TextView ResultsSuspensionWeightRearRight;
        //Título peso total
        private TextView Suspension_Results_Total_Weight_Label;
        //Texto que contiene el valor delantero del test de suspensión
        private TextView ResultsSuspensionTotalWeightFront;
        //Texto que contiene el valor trasero del test de suspensión
        private TextView ResultsSuspensionTotalWeightRear;
        //Título eficacia
        private TextView Suspension_Results_Efficiency_Label;
        //Texto que contiene el valor de la eficacia del delantero izquierdo del test de suspensión
        private TextView ResultsSuspensionEfficiencyFrontLeft;
        //Texto que contiene el valor de la eficacia del delantero derecho del test de suspensión
        private TextView ResultsSuspensionEfficiencyFrontRight;
        //Texto que contiene el valor de la eficacia del trasero izquierdo del test de suspensión
        private TextView ResultsSuspensionEfficiencyRearLeft;
        //Texto que contiene el valor de la eficacia del trasero derecho del test de suspensión
        private TextView ResultsSuspensionEfficiencyRearRight;
        //Título variación eficacia
        private TextView Suspension_Results_Efficiency_Difference_Label;
        //Texto que contiene el valor de la diferencia de eficacia del delantero
        private TextView ResultsSuspensionEfficiencyFrontDifference;
        //Texto que contiene el valor de la diferencia de eficacia del trasero
        private TextView ResultsSuspensionEfficiencyRearDifference;
        #endregion
        //Botón de flag de resultados de suspensión
        private LinearLayout Suspension_Results_Button;
        //Texto del botón de los resultados de suspensión.
        private TextView Suspension_Results_Button_Text;
        #endregion
        #region Controles de Layout de Sideslip

        //Control del texto de máximo valor al frente del Sideslip.
        private TextView SideslipFrontMaxValue;
        //Control del texto de máximo valor al fondo del Sideslip.
        private TextView SideslipRearMaxValue;
        #endregion

        #region Controles de Layout de Base de Datos

        //Control de la cuadrícula de la base de datos
        private Infragistics.Controls.Grids.DataGridView Database_Grid;

        //Control del campo de matrícula a rellenar en el proceso de test.
        private LinearLayout RegisterLicenseplate_Layout;

        //Control del texto de introducir la matrícula.
        private EditText txtLicenseplate;

        //Control del gráfico del informe resultados del frenómetro
        private PlotView Report_Braketest_Results_Graphic;

        //Serie de los datos del eje delantero izquierdo
        private OxyPlot.Series.LineSeries Report_Left_Front_Brake_LineSerie;
        //Serie de los datos del eje delantero derecho
        private OxyPlot.Series.LineSeries Report_Right_Front_Brake_LineSerie;
        //Serie de los datos del eje trasero izquierdo
        private OxyPlot.Series.LineSeries Report_Left_Rear_Brake_LineSerie;
        //Serie de los datos del eje trasero derecho
        private OxyPlot.Series.LineSeries Report_Right_Rear_Brake_LineSerie;
        //Serie de los datos del eje de estacionamiento izquierdo
        private OxyPlot.Series.LineSeries Report_Left_Parking_Brake_LineSerie;
        //Serie de los datos del eje de estacionamiento derecho
        private OxyPlot.Series.LineSeries Report_Right_Parking_Brake_LineSerie;


        #region Controles de la tabla de resultados del frenómetro en informe
        //Texto que contiene el valor de la resistencia de rodadura izquierda delantera en informe
        private TextView Report_ResultsRollingResistanceFrontLeft;
        //Texto que contiene el valor de la resistencia de rodadura derecha delantera en informe
        private TextView Report_ResultsRollingResistanceFrontRight;
        //Texto que contiene el valor de la resistencia de rodadura izquierda trasera en informe
        private TextView Report_ResultsRollingResistanceRearLeft;
        //Texto que contiene el valor de la resistencia de rodadura dereha trasera en informe
        private TextView Report_ResultsRollingResistanceRearRight;
        //Texto que contiene el valor de la resistencia de rodadura izquierda de estacionamiento en informe
        private TextView Report_ResultsRollingResistanceParkingLeft;
        //Texto que contiene el valor de la resistencia de rodadura derecha de estacionamiento en informe
        private TextView Report_ResultsRollingResistanceParkingRight;

        //Text que contiene el valor de la fuerza máxima izquierda delantera en informe
        private TextView Report_ResultsMaximumForceFrontLeft;
        //Text que contiene el valor de la fuerza máxima derecha delantera en informe
        private TextView Report_ResultsMaximumForceFrontRight;
        //Text que contiene el valor de la fuerza máxima izquierda trasera en informe
        private TextView Report_ResultsMaximumForceRearLeft;
        //Text que contiene el valor de la fuerza máxima derecha trasera en informe
        private TextView Report_ResultsMaximumForceRearRight;
        //Text que contiene el valor de la fuerza máxima izquierda de estacionamiento en informe
        private TextView Report_ResultsMaximumForceParkingLeft;
        //Text que contiene el valor de la fuerza máxima derecha de estacionamiento en informe
        private TextView Report_ResultsMaximumForceParkingRight;
        //Texto que contiene el valor de desequilibrio del eje delantero en informe
        private TextView Report_ResultsImbalanceFront;
        //Texto que contiene el valor de desequilibrio del eje trasero en informe
        private TextView Report_ResultsImbalanceRear;
        //Texto que contiene el valor de desequilibrio del eje de estacionamiento en informe
        private TextView Report_ResultsImbalanceParking;
        //Texto que contiene el valor de la ovalidad del eje delantero izquierda en informe
        private TextView Report_ResultsOvalityFrontLeft;
        //Texto que contiene el valor de la ovalidad del eje delantero derecha en informe
        private TextView Report_ResultsOvalityFrontRight;
        //Texto que contiene el valor de la ovalidad del eje trasero izquierda en informe
        private TextView Report_ResultsOvalityRearLeft;
        //Texto que contiene el valor de la ovalidad del eje trasero derechaen informe
        private TextView Report_ResultsOvalityRearRight;
        //Texto que contiene el valor de la eficacia del eje delantero en informe
        private TextView Report_ResultsBrakeEfficiencyFront;
        //Texto que contiene el valor de la eficacia del eje trasero en informe
        private TextView Report_ResultsBrakeEfficiencyRear;
        //Texto que contiene el valor de la eficacia del eje de estacionamiento en informe
        private TextView Report_ResultsBrakeEfficiencyParking;
        #endregion
        #endregion
        #endregion

        //Variable que almacena el tipo de test de frenómetro.
        Classes.Brake.Brake_Type BrakeTypeSelected;
        //Variable que almacena la situación del vehículo.
        Classes.Brake.Test_Sides TestSideSelected;
        //Variable para guardar el eje actual en test de frenómetro.
        int CurrentAxle = 0;
        //Variable que guarda la última ovalidad izquierda.
        Double OvalistaionLeft = 0;
        //Variable que guarda la última ovalidad derecha.
        Double OvalistaionRight = 0;
        //Clase de control de pantalla siempre activa.
        private PowerManager _powerManager;
        private PowerManager.WakeLock _wakeLock;

        #region Enumerados de controles de gestión
        private Screens CurrentScreen;
        private Screens PreviousScreen;
        private Working_Modes WORKING_MODE;
        private Scales CurrentScale;
        private DialogActions DialogAction;
        #endregion

        #region prueba PDF
        private Button PdfTest;
        #endregion

        #region prueba PDF 2

        private Button Button_PDF_Test_2;
        #endregion

        //Intentos de activación
        int ActivationRetries = 0;
        //Forzar activación
        bool ForzarActivacion = false;
        
        //Clase de greación y gestión de la base de datos.
        private Classes.Database_Manager DATABASE_MANAGER;

        /// <summary>
        /// Se ejecuta al inicio de la aplicación.
        /// </summary>
        /// <param name="savedInstanceState"></param>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            // The base call has to run first, because Android requires it before any window or
            // view work in the activity.
            base.OnCreate(savedInstanceState);

            // Xamarin.Essentials must be initialised with this activity before any of its APIs are
            // used from here on.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            // OnCreate is async void, so an exception it throws would not reach a caller. This try
            // keeps exceptions thrown before and after the await inside the method.
            try
            {

                // The layout has to be inflated before the FindViewById calls below, or they
                // return null.
                SetContentView(Resource.Layout.activity_main);

                //Establece pantalla completa y la pantalla siempre ON mientras la aplicación esté ON
                Window.AddFlags(WindowManagerFlags.Fullscreen);
                // The wake lock keeps the screen bright and the CPU awake while the bench is in
                // use. It is acquired here and not released anywhere in this method.
                _powerManager = (PowerManager)GetSystemService(PowerService);
                // The tag passed to the lock is just the application object's string form. It only
                // identifies the lock.
                _wakeLock = _powerManager.NewWakeLock(WakeLockFlags.ScreenBright | WakeLockFlags.FullWakeLock, Application.ToString());
                _wakeLock.Acquire();

                //Establecer vistas iniciales
                var ViewActivation = FindViewById<LinearLayout>(Resource.Id.ViewActivation);
                // Until activation succeeds, only the activation view is shown and the main view
                // stays hidden.
                var ViewMain = FindViewById<LinearLayout>(Resource.Id.ViewMain);
                ViewActivation.Visibility = ViewStates.Visible;
                ViewMain.Visibility = ViewStates.Gone;

                //Obtenemos los valores guardados en las variables
                SETTINGS = Classes.Settings_Manager.Instance;
                // Each manager is initialised before Import, so Import fills an instance that
                // already exists.
                SETTINGS.Initialize();
                SETTINGS.Import();

                //Obtenemos los valores de idiomas guardados en las variables
                LANGUAGE = Classes.Language_Manager.Instance;
                // Languages are loaded the same way as the settings: Initialize first, then
                // Import.
                LANGUAGE.Initialize();
                LANGUAGE.Import();

                //Obtenemos los valores de activación
                ACTIVATION = Classes.Activation_Manager.Instance;
                // Activation data must be imported before Check_Activation, which reads
                // ACTIVATION.CURRENT.
                ACTIVATION.Initialize();
                ACTIVATION.Import();
                //Check activacion
                Check_Activation();
                //Obtenemos los controles principales de la aplicación

                Button_PDF_Test_2 = FindViewById<Button>(Resource.Id.Button_PDF_test_2);
                // This button builds the PDF through Create_PDF, which is separate from the
                // CreatePDFFile path wired on permission grant.
                Button_PDF_Test_2.Click += Button_PDF_Test_2_Click;

                // PdfTest gets its click handler only in OnPermissionGranted. Until storage
                // permission is granted, pressing it does nothing.
                PdfTest = FindViewById<Button>(Resource.Id.Button_PDF_Test);
                // The font file is written to storage before any PDF is built, because
                // CreatePDFFile loads "arial.ttf" from that storage path.
                await Common.Common.WriteFileToStorageAsync(this, "arial.ttf");
                // Dexter asks for write access to external storage. The result comes back through
                // the IPermissionListener methods of this class.
                Dexter.WithActivity(this)
                .WithPermission(Android.Manifest.Permission.WriteExternalStorage)
                .WithListener(this)
                .Check();
            }
            catch (Exception ex)
            {
                // Exceptions raised during start-up end up here.
                DEBUG.Exception(ex);
            }
        }

        private void Button_PDF_Test_2_Click(object sender, EventArgs e)
        {
            Create_PDF();
        }

        /// <summary>
        /// Permission results are forwarded to the base class unchanged.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// If permission is denied, the PDF button stays without a handler and only a short toast
        /// is shown.
        /// </summary>
        public void OnPermissionDenied(PermissionDeniedResponse response)
        {
        // Permiso denegado;
            Toast.MakeText(this, "You must accept this permission", ToastLength.Short).Show();
            
        }

        /// <summary>
        /// Runs when storage permission is granted. It wires the PDF button to write to the app
        /// path joined with the static fileName.
        /// </summary>
        public void OnPermissionGranted(PermissionGrantedResponse response)
        {
            
            PdfTest.Click += delegate (object sender, EventArgs e) {
   // The path is built by plain concatenation, so GetAppPath must end with a separator, or
   // fileName must begin with one.
   CreatePDFFile(Brarano.Common.Common.GetAppPath(this) + fileName);
};



        }

        /// <summary>
        /// Builds a report PDF at path v and then sends it to the printer. Only file-not-found,
        /// document and IO errors are caught and logged here; any other exception propagates to the
        /// caller.
        /// </summary>
        private void CreatePDFFile(string v)
        {           
                // Any earlier file at this path is removed before a new one is written.
                if (new Java.IO.File(v).Exists())
                    new Java.IO.File(v).Delete();

                try
                {

                    // A new iText Document uses A4 by default. SetPageSize after Open therefore
                    // changes nothing for the first page and only sets the size of later pages.
                    Document document = new Document();
                    // The writer must be attached to the document before Open, or nothing is
                    // written to the stream.
                    PdfWriter.GetInstance(document, new FileStream(v, FileMode.Create)); //create instance of page
                   
                    document.Open(); //open doc
                    document.SetPageSize(PageSize.A4);
                    document.AddCreationDate();
                    document.AddAuthor("Brarano");
                    document.AddCreator("Zendetix");

                    //Creamos una fuente personalizada
                    iTextSharp.text.BaseColor color = new iTextSharp.text.BaseColor(0, 153, 204, 255);
                    float fontSize = 14.0f;
                    float valueFontSize = 14.0f;
                    //Fuentes
                   

                    BaseFont baseFont = BaseFont.CreateFont(
                            Brarano.Common.Common.GetFilePath(this, "arial.ttf"), BaseFont.IDENTITY_H, true);

                    Font supTitleFont = new Font(baseFont, 18.0f, Font.NORMAL, iTextSharp.text.BaseColor.Black);
                    AddNewItem(document, "Frenómetro", Element.ALIGN_CENTER, supTitleFont);

                    Font orderIdFont = new Font(baseFont, fontSize, Font.NORMAL, color);
                    // This reads RESULTS.LICENSE_PLATE, so RESULTS must already be assigned when
                    // the report is built.
                    AddNewItem(document, "Matrícula: " + RESULTS.LICENSE_PLATE, Element.ALIGN_LEFT, orderIdFont);

                    Font headerFont = new Font(baseFont, valueFontSize, Font.NORMAL, iTextSharp.text.BaseColor.Black);

                    AddLineSpace(document);
                    // AddBrakeResultsTable adds the brake results of every axle as an 8-column table.
                    AddBrakeResultsTable(document, orderIdFont);

                    //Linea Test
                    AddLineSeparator(document);
                    AddLineSpace(document);
                    AddNewItem(document, "Product Detail", Element.ALIGN_CENTER, supTitleFont);
                    AddLineSeparator(document);
                    // Each row puts the label in the left font and the value in the right font, on
                    // a single line.
                    // Each side sums the service brake forces of the measured axles (kN); its
                    // efficiency (Efficiency_Text) sets that force against the weight the suspension
                    // tester put on the side and stays blank while no weight is measured.
                    double leftForce = 0, rightForce = 0, leftWeight = 0, rightWeight = 0;
                    foreach (Results.AXLE axle in RESULTS.Axles)
                    {
                        if (axle.Service_Left > 0) leftForce += axle.Service_Left;
                        if (axle.Service_Right > 0) rightForce += axle.Service_Right;
                        if (axle.SuspensionLeftWeight > 0) leftWeight += axle.SuspensionLeftWeight;
                        if (axle.SuspensionRightWeight > 0) rightWeight += axle.SuspensionRightWeight;
                    }
                    AddNewItemWithLeftAndRight(document, "Fuerza frenado izq", UTILS.DoubleToString(leftForce, 2), supTitleFont, orderIdFont);
                    string leftEfficiency = Efficiency_Text(leftForce, 0, leftWeight);
                    AddNewItemWithLeftAndRight(document, "Eficacia", leftEfficiency == "" ? "" : leftEfficiency + "%", supTitleFont, orderIdFont);
                    AddLineSeparator(document);
                    AddNewItemWithLeftAndRight(document, "Fuerza frenado der", UTILS.DoubleToString(rightForce, 2), supTitleFont, orderIdFont);
                    string rightEfficiency = Efficiency_Text(rightForce, 0, rightWeight);
                    AddNewItemWithLeftAndRight(document, "Eficacia", rightEfficiency == "" ? "" : rightEfficiency + "%", supTitleFont, orderIdFont);
                    AddLineSeparator(document);
                    AddLineSpace(document);
                    AddLineSeparator(document);
                    AddNewItemWithLeftAndRight(document, "Total", UTILS.DoubleToString(leftForce + rightForce, 2), supTitleFont, orderIdFont);

                    // The document must be closed before printing, so the file on disk is complete
                    // when the print adapter reads it.
                    document.Close();
               
                Toast.MakeText(this, "Succes created PDF", ToastLength.Short).Show();
                // Printing runs only after a successful build. On a caught exception, control
                // jumps past this line.
                PrintPDF();
            }
            catch(FileNotFoundException ex)
            {
                Log.Debug("FileNotFoundException", ex.Message);
            }
            catch (DocumentException ex)
            {
                Log.Debug("DocumentException", ex.Message);

            }
            catch (IOException ex)
            {
                Log.Debug("IOException", ex.Message);

            }

    }

        /// <summary>
        /// Hands the PDF at the app path plus fileName to the Android print service, so it must be
        /// the same path CreatePDFFile wrote. If creating the print job fails, the error is only
        /// logged.
        /// </summary>
        private void PrintPDF()
        {
            PrintManager printManager = (PrintManager)GetSystemService( PrintService );

            try
            {
                PrintDocumentAdapter printDocumentAdapter = new Brarano.Common.PrintPDFAdapter(this, Brarano.Common.Common.GetAppPath(this) + fileName);
                // Default print attributes are used, so the user picks paper and printer in the
                // system dialog.
                printManager.Print("Document", printDocumentAdapter, new PrintAttributes.Builder().Build());
            
            }
            catch (Exception ex)
            {
                Log.Debug("PrintPDF", ex.Message);
            }
        }

    

        /// <summary>
        /// Writes one line with leftText at the left margin and rightText pushed to the right
        /// margin.
        /// </summary>
        private void AddNewItemWithLeftAndRight(Document document, string leftText, string rightText, Font leftFont, Font rightFont)
        {
            Chunk chunkLeft = new Chunk(leftText, leftFont);
            Chunk chunkRight = new Chunk(rightText, rightFont);

            Paragraph paragraph = new Paragraph(chunkLeft);
            // The VerticalPositionMark chunk acts as a tab stop. It expands to fill the space
            // between the two texts, which right-aligns the value.
            paragraph.Add(new Chunk(new VerticalPositionMark()));
            paragraph.Add(chunkRight);
            document.Add(paragraph);

        }

        /// <summary>
        /// Draws a horizontal rule with a blank paragraph above and below it.
        /// </summary>
        private void AddLineSeparator(Document document)
        {
            LineSeparator lineSeparator = new LineSeparator();
            // An alpha of 68 out of 255 makes the black line about 27% opaque, so it prints as
            // light grey.
            lineSeparator.LineColor = new iTextSharp.text.BaseColor(0, 0, 0, 68);
            AddLineSpace(document);
            document.Add(new Chunk(lineSeparator));
            AddLineSpace(document);
        }

        private void AddLineSpace(Document document)
        {
            // An empty paragraph adds one line of vertical space.
            document.Add(new Paragraph(""));
        }

        /// <summary>
        /// Adds a single-line paragraph with the given iText alignment constant, for example
        /// Element.ALIGN_CENTER.
        /// </summary>
        private void AddNewItem(Document document, string text, int align, Font font)
        {
            Chunk chunk = new Chunk(text, font);
            Paragraph paragraph = new Paragraph(chunk)
            {
                Alignment = align
            };
            document.Add(paragraph);
        }

        private void AddBrakeResultsTable(Document document, Font font)
        {
            
            PdfPTable table = new PdfPTable(8);
            // A header row, then one row per axle; a value never measured (-1) stays blank.
            foreach (string header in new[] { "Serv. izq", "Serv. der", "Est. izq", "Est. der", "Rod. izq", "Rod. der", "Oval. izq", "Oval. der" })
                table.AddCell(new Phrase(header, font));
            foreach (Results.AXLE axle in RESULTS.Axles)
                foreach (double value in new[] { axle.Service_Left, axle.Service_Right, axle.Parking_Left, axle.Parking_Right, axle.Rolling_Resistance_Left, axle.Rolling_Resistance_Right, axle.Ovalisation_Left, axle.Ovalisation_Right })
                    table.AddCell(new Phrase(Result_Text(value, 2), font));
            document.Add(table);
        }

        public void OnPermissionRationaleShouldBeShown(PermissionRequest permission, IPermissionToken token)
        {
        }

        /// <summary>
        /// Shows the identification code the user needs in order to request a key, unless a stored
        /// key already validates. Any exception is shown in a toast and logged.
        /// </summary>
        private void Check_Activation()
        {
            try
            {
                // An empty stored key skips validation entirely, so no retry is counted on first
                // start.
                if (ACTIVATION.CURRENT.ACTIVATION_KEY.Length > 0)
                {
                    // A key that validates ends start-up here, and the identification view is not
                    // wired.
                    if (Validate_Activation())
                        return;
                }

                // INCREMENTAL = 0 means no value has been chosen yet. Random.Next(1, 10000)
                // returns 1 to 9999, so a chosen value is never 0 again.
                if (ACTIVATION.CURRENT.INCREMENTAL == 0)
                {
                    Random r = new Random();
                    ACTIVATION.CURRENT.INCREMENTAL = r.Next(1, 10000);
                    // The value is saved right away, so the identification code stays the same
                    // across restarts until the value changes.
                    ACTIVATION.Export();
                }

                string HardwareActivationCode = Android.Provider.Settings.Secure.GetString(ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                // The code shown is derived from the device id and INCREMENTAL, so a key only
                // matches this device and this INCREMENTAL value.
                string Code = Get_Activation_Code();

                FindViewById<TextView>(Resource.Id.txtIdentificationCode).Text = Code;
                BtnValidateActivation = FindViewById<TextView>(Resource.Id.btnValidateActivation);
                // These click handlers are attached only on this path, which is reached when no
                // stored key validated.
                BtnValidateActivation.Click += BtnValidateActivation_Click;
                BtnCopyIdentificationCode = FindViewById<TextView>(Resource.Id.btnCopyIdentificationCode);
                BtnCopyIdentificationCode.Click += BtnCopyIdentificationCode_Click;
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.ToString(), ToastLength.Short).Show();
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Returns true when the decrypted stored key equals this device's current code. Activation
        /// = true marks a new activation: it stamps the date, saves it, and starts the app.
        /// Activation = false checks the licence period first.
        /// </summary>
        private bool Validate_Activation(bool Activation =false)
        {
            bool ActivationStatus = false;

            try
            {
                string Code = Get_Activation_Code();

                
                // ForzarActivacion makes one check fail even when the key matches. It is reset to
                // false in the failure branch, so it affects only a single call.
                if (!ForzarActivacion && Code.Equals(Decrypt(ACTIVATION.CURRENT.ACTIVATION_KEY)))
                {
                    ActivationStatus = true;

                    if (Activation)
                    {
                        // The period is counted from this date. With LICENSE_PERIOD_DAYS = 30, a
                        // check 29 days later still passes, and one at 30 days fails.
                        ACTIVATION.CURRENT.ACTIVATION_DATE = DateTime.Now;
                        ACTIVATION.Export();
                        // Initialize_All is marshalled to the UI thread here because this path can
                        // be reached from a click handler.
                        RunOnUiThread(() =>
                        {
                            Initialize_All();
                        });
                    }
                    else
                    {
                        // TimeSpan.Days counts whole days only, so 29 days and 23 hours still
                        // counts as 29.
                        if ((DateTime.Now - ACTIVATION.CURRENT.ACTIVATION_DATE).Days >= ACTIVATION.CURRENT.LICENSE_PERIOD_DAYS)
                        {
                            // On expiry the key is cleared and INCREMENTAL goes up by one. That
                            // changes the identification code, so the old key no longer matches.
                            ACTIVATION.CURRENT.LICENSE_PERIOD_DAYS = 0;
                            ACTIVATION.CURRENT.ACTIVATION_KEY = "";
                            ACTIVATION.CURRENT.INCREMENTAL++;
                            ActivationStatus = false;
                        }
                        else
                        {
                            Initialize_All();
                        }
                    }
                }
                else
                {
                    ForzarActivacion = false;
                    // Each mismatch counts as one retry. The fourth failure ends the process.
                    ActivationRetries++;

                    if (ActivationRetries > 3)
                    {
                        // Environment.Exit(0) terminates the whole process, not just this
                        // activity.
                        System.Environment.Exit(0);
                    }
                    else
                    {
                        // The entry field is cleared so the next attempt starts empty.
                        FindViewById<TextView>(Resource.Id.txtNewActivationKey).Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // If decryption throws, the exception lands here instead. That returns false
                // without counting a retry.
                Toast.MakeText(this, ex.ToString(), ToastLength.Long).Show();
                DEBUG.Exception(ex);
            }

            return ActivationStatus;
        }

        /// <summary>
        /// Builds the device code by encrypting the device id followed by INCREMENTAL as decimal
        /// text. For id "abc" and INCREMENTAL 42, the input to Encrypt is "abc42". Returns an empty
        /// string if anything throws.
        /// </summary>
        private string Get_Activation_Code()
        {
            string Code = "";

            try
            {
                string id = Android.Provider.Settings.Secure.GetString(ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                string IncrementalText = ACTIVATION.CURRENT.INCREMENTAL.ToString();
                // Because the parts are joined with no separator, changing INCREMENTAL is enough
                // to change the code.
                Code = Encrypt(id + IncrementalText);

            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return Code;
        }

    }

}
