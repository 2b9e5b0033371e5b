/*
 * Fills the activity's visible text from the active language table and prepares the selection
 * spinners. Load_Language finds each label by resource id, then sets navigation menu titles, label
 * texts and spinner prompts from LANGUAGE.Get_Entrie by fixed index, with several widgets sharing
 * one index. addItemsOnSpinners hooks one shared selection handler to seventeen spinners and binds
 * four adapters, so that each of those spinners gets exactly one list. Both methods use activity
 * fields (navigationView, the spinner fields, the Suspension_Results labels) that must already
 * hold their widgets when called. Any exception is passed to DEBUG.Exception and swallowed, so
 * whatever was assigned before the failure stays in place.
 */
#region Using Directives

using System;
using Android.Views;
using Android.Widget;

#endregion

namespace Brarano
{
    public partial class MainActivity
    {
        /// <summary>
        /// Pulls every translated string for the main screen from LANGUAGE in one pass, so calling
        /// it again after the language table changes relabels the screen in place. The index passed
        /// to Get_Entrie is the only link between a widget and its text. Most indices follow the
        /// order of the lookups (entry 0 to Frenado_Lbl, 1 to Velocidad_Lbl, and so on), but some
        /// are shared or out of sequence, so moving a line does not change which text a widget
        /// gets.
        /// </summary>
        private void Load_Language()
        {
            // A single try covers the whole method, so the first widget that fails stops every
            // assignment after it; the catch does not resume with the next label.
            try
            {
                // FindViewById searches the activity's current content view, so the layout must be
                // set before this runs. An id missing from that layout yields null, which the cast
                // lets through; the failure only appears later as a NullReferenceException when
                // that label's Text is assigned.
                TextView Frenado_Lbl = ( TextView )FindViewById( Resource.Id.Frenado_Lbl );
                TextView Velocidad_Lbl = ( TextView )FindViewById( Resource.Id.Velocidad_Lbl );
                TextView Calibrar_Lbl = ( TextView )FindViewById( Resource.Id.Calibrar_Lbl );
                TextView Sensores_Lbl = ( TextView )FindViewById( Resource.Id.Sensores_Lbl );
                TextView Save_Lbl = ( TextView )FindViewById( Resource.Id.Save_Lbl );
                TextView Config_Lbl = ( TextView )FindViewById( Resource.Id.Config_Lbl );
                TextView Brakes_Labe = ( TextView )FindViewById( Resource.Id.Brakes_Label );
                TextView Slip_Label = ( TextView )FindViewById( Resource.Id.Slip_Label );
                TextView Motors_Labe = ( TextView )FindViewById( Resource.Id.Motors_Label );
                TextView Motors_Label_2 = ( TextView )FindViewById( Resource.Id.Motors_Label_2 );
                TextView Inversor_Labe = ( TextView )FindViewById( Resource.Id.Inversor_Label );
                TextView Inversor_Label_2 = ( TextView )FindViewById( Resource.Id.Inversor_Label_2 );
                TextView Sensores_Entrada_Labe = ( TextView )FindViewById( Resource.Id.Sensores_Entrada_Label );
                TextView Inversor_Pos_Sal1_Ext_Veloc_Labe = ( TextView )FindViewById( Resource.Id.Inversor_Pos_Sal1_Ext_Veloc_Label );
                TextView Inversor_Counter_Sal2_Ext_Cont_Labe = ( TextView )FindViewById( Resource.Id.Inversor_Counter_Sal2_Ext_Cont_Label );
                TextView Force_Transducer_Left_Labe = ( TextView )FindViewById( Resource.Id.Force_Transducer_Left_Label );
                TextView Force_Transducer_Right_Labe = ( TextView )FindViewById( Resource.Id.Force_Transducer_Right_Label );
                TextView Axis_Load_Weight_Channel_Left_Label = ( TextView )FindViewById( Resource.Id.Axis_Load_Weight_Channel_Left_Label );
                TextView Axis_Load_Weight_Channel_Right_Label = ( TextView )FindViewById( Resource.Id.Axis_Load_Weight_Channel_Right_Label );
                TextView Sidelip_Channel_Label = ( TextView )FindViewById( Resource.Id.Sidelip_Channel_Label );
                TextView Velocity_Label_2 = ( TextView )FindViewById( Resource.Id.Velocity_Label_2 );
                TextView Speed_Unit_Label = ( TextView )FindViewById( Resource.Id.Speed_Unit_Label );
                TextView Espesor_Labe = ( TextView )FindViewById( Resource.Id.Espesor_Label );
                TextView Counter_Wheel_Label = ( TextView )FindViewById( Resource.Id.Counter_Wheel_Label );
                TextView Counter_Shift_Right_Label = ( TextView )FindViewById( Resource.Id.Counter_Shift_Right_Label );
                TextView Counter_Shift_Left_Label = ( TextView )FindViewById( Resource.Id.Counter_Shift_Left_Label );
                TextView Disparejidad_Labe = ( TextView )FindViewById( Resource.Id.Disparejidad_Label );
                TextView Disparej_Force_Label = ( TextView )FindViewById( Resource.Id.Disparej_Force_Label );
                TextView Disparej_Presence_Label = ( TextView )FindViewById( Resource.Id.Disparej_Presence_Label );
                TextView Katzger_Falk_Label = ( TextView )FindViewById( Resource.Id.Katzger_Falk_Label );
                TextView Label_132 = ( TextView )FindViewById( Resource.Id.Label_132 );
                TextView Maximum_Labe = ( TextView )FindViewById( Resource.Id.Maximum_Label );
                TextView Departure_Labe = ( TextView )FindViewById( Resource.Id.Departure_Label );
                TextView Ansiestatico_Labe = ( TextView )FindViewById( Resource.Id.Ansiestatico_Label );
                TextView Ansiedinamico_Labe = ( TextView )FindViewById( Resource.Id.Ansiedinamico_Label );
                TextView Ansiedrift_Labe = ( TextView )FindViewById( Resource.Id.Ansiedrift_Label );
                TextView Other_Labe = ( TextView )FindViewById( Resource.Id.Other_Label );
                TextView Inscription_Labe = ( TextView )FindViewById( Resource.Id.Inscription_Label );
                TextView Filtro_Fuerza_Graph_Label = ( TextView )FindViewById( Resource.Id.Filtro_Fuerza_Graph_Label );
                TextView Filtro_Fuerza_Graph_Value_Label = ( TextView )FindViewById( Resource.Id.Filtro_Fuerza_Graph_Value_Label );
                TextView Language_Labe = ( TextView )FindViewById( Resource.Id.Language_Label );
                TextView Order_Number_Label = ( TextView )FindViewById( Resource.Id.Order_Number_Label );
                TextView Report_Date_Label = ( TextView )FindViewById( Resource.Id.Report_Date_Label );
                TextView Test_Date_Label = ( TextView )FindViewById( Resource.Id.Test_Date_Label );
                TextView Operator_Label = ( TextView )FindViewById( Resource.Id.Operator_Label );
                TextView License_Plate_Label = ( TextView )FindViewById( Resource.Id.License_Plate_Label );
                TextView Left_Label_1 = ( TextView )FindViewById( Resource.Id.Left_Label_1 );
                TextView Left_Label_2 = ( TextView )FindViewById( Resource.Id.Left_Label_2 );
                TextView Left_Label_3 = ( TextView )FindViewById( Resource.Id.Left_Label_3 );
                TextView Left_Label_4 = ( TextView )FindViewById( Resource.Id.Left_Label_4 );
                TextView Left_Label_5 = ( TextView )FindViewById( Resource.Id.Left_Label_5 );
                TextView Right_Label_1 = ( TextView )FindViewById( Resource.Id.Right_Label_1 );
                TextView Right_Label_2 = ( TextView )FindViewById( Resource.Id.Right_Label_2 );
                TextView Right_Label_3 = ( TextView )FindViewById( Resource.Id.Right_Label_3 );
                TextView Right_Label_4 = ( TextView )FindViewById( Resource.Id.Right_Label_4 );
                TextView Right_Label_5 = ( TextView )FindViewById( Resource.Id.Right_Label_5 );
                TextView Label_44_1 = ( TextView )FindViewById( Resource.Id.Label_44_1 );
                TextView Label_44_2 = ( TextView )FindViewById( Resource.Id.Label_44_2 );
                TextView Label_44_3 = ( TextView )FindViewById( Resource.Id.Label_44_3 );
                TextView Label_44_4 = ( TextView )FindViewById( Resource.Id.Label_44_4 );
                TextView Label_45_1 = ( TextView )FindViewById( Resource.Id.Label_45_1 );
                TextView Label_45_2 = ( TextView )FindViewById( Resource.Id.Label_45_2 );
                TextView Label_45_3 = ( TextView )FindViewById( Resource.Id.Label_45_3 );
                TextView Label_45_4 = ( TextView )FindViewById( Resource.Id.Label_45_4 );
                TextView Label_45_5 = ( TextView )FindViewById( Resource.Id.Label_45_5 );
                TextView Label_46_1 = ( TextView )FindViewById( Resource.Id.Label_46_1 );
                TextView Label_46_2 = ( TextView )FindViewById( Resource.Id.Label_46_2 );
                TextView Label_47_1 = ( TextView )FindViewById( Resource.Id.Label_47_1 );
                TextView Label_47_2 = ( TextView )FindViewById( Resource.Id.Label_47_2 );
                TextView Label_47_3 = ( TextView )FindViewById( Resource.Id.Label_47_3 );
                TextView Label_47_4 = ( TextView )FindViewById( Resource.Id.Label_47_4 );
                TextView Label_48 = ( TextView )FindViewById( Resource.Id.Label_48 );
                TextView Vehicle_Labe = ( TextView )FindViewById( Resource.Id.Vehicle_Label );
                TextView Vehicle_No_Label = ( TextView )FindViewById( Resource.Id.Vehicle_No_Label );
                TextView Type_Vehicle_Label = ( TextView )FindViewById( Resource.Id.Type_Vehicle_Label );
                TextView Type_Vehicle_Label_2 = ( TextView )FindViewById( Resource.Id.Type_Vehicle_Label_2 );
                TextView Client_No_Label = ( TextView )FindViewById( Resource.Id.Client_No_Label );
                TextView Front_Axle_Label = ( TextView )FindViewById( Resource.Id.Front_Axle_Label );
                TextView Rear_Axle_Label = ( TextView )FindViewById( Resource.Id.Rear_Axle_Label );
                TextView Label_56 = ( TextView )FindViewById( Resource.Id.Label_56 );
                TextView Label_57 = ( TextView )FindViewById( Resource.Id.Label_57 );
                TextView Label_58 = ( TextView )FindViewById( Resource.Id.Label_58 );
                TextView Label_59 = ( TextView )FindViewById( Resource.Id.Label_59 );
                TextView Label_60 = ( TextView )FindViewById( Resource.Id.Label_60 );
                TextView Label_61 = ( TextView )FindViewById( Resource.Id.Label_61 );
                TextView Label_62 = ( TextView )FindViewById( Resource.Id.Label_62 );
                TextView Label_63 = ( TextView )FindViewById( Resource.Id.Label_63 );
                TextView Label_64 = ( TextView )FindViewById( Resource.Id.Label_64 );
                TextView Label_65 = ( TextView )FindViewById( Resource.Id.Label_65 );
                TextView Label_100 = ( TextView )FindViewById( Resource.Id.Label_100 );
                TextView Label_101 = ( TextView )FindViewById( Resource.Id.Label_101 );
                TextView Left_Label_6 = ( TextView )FindViewById( Resource.Id.Left_Label_6 );
                TextView Right_Label_6 = ( TextView )FindViewById( Resource.Id.Right_Label_6 );
                TextView Label_117 = ( TextView )FindViewById( Resource.Id.Label_117 );
                TextView Label_115 = ( TextView )FindViewById( Resource.Id.Label_115 );
                // All lookups finish here before any text is written, so a missing id does not
                // fail until its assignment further down, after the menu titles and earlier labels
                // are already set.
                TextView Efficiency_Label = ( TextView )FindViewById( Resource.Id.Efficiency_Label );

                // Menu titles use indices 108 to 114, one per navigation item. FindItem returns
                // null for an id that is not in the menu, and SetTitle on it throws, which skips
                // every label below because the menu comes first.
                navigationView.Menu.FindItem( Resource.Id.Setup_Btn ).SetTitle( LANGUAGE.Get_Entrie( 108 ) );
                navigationView.Menu.FindItem( Resource.Id.Calibrate_Btn ).SetTitle( LANGUAGE.Get_Entrie( 109 ) );
                navigationView.Menu.FindItem( Resource.Id.Sensors_Btn ).SetTitle( LANGUAGE.Get_Entrie( 110 ) );
                navigationView.Menu.FindItem( Resource.Id.Brakes_Btn ).SetTitle( LANGUAGE.Get_Entrie( 111 ) );
                navigationView.Menu.FindItem( Resource.Id.Speed_Btn ).SetTitle( LANGUAGE.Get_Entrie( 112 ) );
                navigationView.Menu.FindItem( Resource.Id.Slip_Btn ).SetTitle( LANGUAGE.Get_Entrie( 113 ) );
                navigationView.Menu.FindItem( Resource.Id.Save_Btn ).SetTitle( LANGUAGE.Get_Entrie( 114 ) );

                // From here the label indices run in the same order as the lookups, 0 through 27,
                // so inserting a new entry into the language table shifts every later label unless
                // its index here is changed too.
                Frenado_Lbl.Text = LANGUAGE.Get_Entrie( 0 );
                Velocidad_Lbl.Text = LANGUAGE.Get_Entrie( 1 );
                Calibrar_Lbl.Text = LANGUAGE.Get_Entrie( 2 );
                Sensores_Lbl.Text = LANGUAGE.Get_Entrie( 3 );
                Save_Lbl.Text = LANGUAGE.Get_Entrie( 4 );
                Config_Lbl.Text = LANGUAGE.Get_Entrie( 5 );
                Brakes_Labe.Text = LANGUAGE.Get_Entrie( 6 );
                Slip_Label.Text = LANGUAGE.Get_Entrie( 7 );
                Motors_Labe.Text = LANGUAGE.Get_Entrie( 8 );
                // Motors_Label_2 repeats entry 8, and Inversor_Label_2 below repeats entry 9, so
                // each pair always shows identical text.
                Motors_Label_2.Text = LANGUAGE.Get_Entrie( 8 );
                Inversor_Labe.Text = LANGUAGE.Get_Entrie( 9 );
                Inversor_Label_2.Text = LANGUAGE.Get_Entrie( 9 );
                Sensores_Entrada_Labe.Text = LANGUAGE.Get_Entrie( 10 );
                Inversor_Pos_Sal1_Ext_Veloc_Labe.Text = LANGUAGE.Get_Entrie( 11 );
                Inversor_Counter_Sal2_Ext_Cont_Labe.Text = LANGUAGE.Get_Entrie( 12 );
                Force_Transducer_Left_Labe.Text = LANGUAGE.Get_Entrie( 13 );
                Force_Transducer_Right_Labe.Text = LANGUAGE.Get_Entrie( 14 );
                Axis_Load_Weight_Channel_Left_Label.Text = LANGUAGE.Get_Entrie( 15 );
                Axis_Load_Weight_Channel_Right_Label.Text = LANGUAGE.Get_Entrie( 16 );
                Sidelip_Channel_Label.Text = LANGUAGE.Get_Entrie( 17 );
                Velocity_Label_2.Text = LANGUAGE.Get_Entrie( 18 );
                Speed_Unit_Label.Text = LANGUAGE.Get_Entrie( 19 );
                Espesor_Labe.Text = LANGUAGE.Get_Entrie( 20 );
                Counter_Wheel_Label.Text = LANGUAGE.Get_Entrie( 21 );
                Counter_Shift_Right_Label.Text = LANGUAGE.Get_Entrie( 22 );
                Counter_Shift_Left_Label.Text = LANGUAGE.Get_Entrie( 23 );
                Disparejidad_Labe.Text = LANGUAGE.Get_Entrie( 24 );
                Disparej_Force_Label.Text = LANGUAGE.Get_Entrie( 25 );
                Disparej_Presence_Label.Text = LANGUAGE.Get_Entrie( 26 );
                Katzger_Falk_Label.Text = LANGUAGE.Get_Entrie( 27 );
                // Label_132 breaks the run with entry 132, which its name matches; the next label
                // resumes the sequence at 28.
                Label_132.Text = LANGUAGE.Get_Entrie( 132 );
                Maximum_Labe.Text = LANGUAGE.Get_Entrie( 28 );
                Departure_Labe.Text = LANGUAGE.Get_Entrie( 29 );
                Ansiestatico_Labe.Text = LANGUAGE.Get_Entrie( 30 );
                Ansiedinamico_Labe.Text = LANGUAGE.Get_Entrie( 31 );
                Ansiedrift_Labe.Text = LANGUAGE.Get_Entrie( 32 );
                // Other_Labe reuses entry 32 from Ansiedrift_Labe, and Inscription_Labe continues
                // with 33, so no entry is skipped but 32 feeds two labels and editing it changes
                // both.
                Other_Labe.Text = LANGUAGE.Get_Entrie( 32 );
                Inscription_Labe.Text = LANGUAGE.Get_Entrie( 33 );
                Filtro_Fuerza_Graph_Label.Text = LANGUAGE.Get_Entrie( 34 );
                Filtro_Fuerza_Graph_Value_Label.Text = LANGUAGE.Get_Entrie( 35 );
                Language_Labe.Text = LANGUAGE.Get_Entrie( 36 );
                Order_Number_Label.Text = LANGUAGE.Get_Entrie( 37 );
                Report_Date_Label.Text = LANGUAGE.Get_Entrie( 38 );
                Test_Date_Label.Text = LANGUAGE.Get_Entrie( 39 );
                Operator_Label.Text = LANGUAGE.Get_Entrie( 40 );
                License_Plate_Label.Text = LANGUAGE.Get_Entrie( 41 );
                // Entry 42 is shared by all left-side labels: five here, Left_Label_6 further down
                // and two suspension result labels, eight widgets in all. Entry 43 serves the
                // matching right-side labels the same way.
                Left_Label_1.Text = LANGUAGE.Get_Entrie( 42 );
                Left_Label_2.Text = LANGUAGE.Get_Entrie( 42 );
                Left_Label_3.Text = LANGUAGE.Get_Entrie( 42 );
                Left_Label_4.Text = LANGUAGE.Get_Entrie( 42 );
                Left_Label_5.Text = LANGUAGE.Get_Entrie( 42 );
                Right_Label_1.Text = LANGUAGE.Get_Entrie( 43 );
                Right_Label_2.Text = LANGUAGE.Get_Entrie( 43 );
                Right_Label_3.Text = LANGUAGE.Get_Entrie( 43 );
                Right_Label_4.Text = LANGUAGE.Get_Entrie( 43 );
                Right_Label_5.Text = LANGUAGE.Get_Entrie( 43 );
                // The Label_44_x, 45_x, 46_x and 47_x names carry the index they display, with the
                // suffix only counting copies: 44 is used four times, 45 five, 46 twice and 47
                // four times.
                Label_44_1.Text = LANGUAGE.Get_Entrie( 44 );
                Label_44_2.Text = LANGUAGE.Get_Entrie( 44 );
                Label_44_3.Text = LANGUAGE.Get_Entrie( 44 );
                Label_44_4.Text = LANGUAGE.Get_Entrie( 44 );
                Label_45_1.Text = LANGUAGE.Get_Entrie( 45 );
                Label_45_2.Text = LANGUAGE.Get_Entrie( 45 );
                Label_45_3.Text = LANGUAGE.Get_Entrie( 45 );
                Label_45_4.Text = LANGUAGE.Get_Entrie( 45 );
                Label_45_5.Text = LANGUAGE.Get_Entrie( 45 );
                Label_46_1.Text = LANGUAGE.Get_Entrie( 46 );
                Label_46_2.Text = LANGUAGE.Get_Entrie( 46 );
                Label_47_1.Text = LANGUAGE.Get_Entrie( 47 );
                Label_47_2.Text = LANGUAGE.Get_Entrie( 47 );
                Label_47_3.Text = LANGUAGE.Get_Entrie( 47 );
                Label_47_4.Text = LANGUAGE.Get_Entrie( 47 );
                Label_48.Text = LANGUAGE.Get_Entrie( 48 );
                // Vehicle and axle labels continue the sequence at 49 through 55; entries 54 and
                // 55 are also reused for the suspension result axle labels.
                Vehicle_Labe.Text = LANGUAGE.Get_Entrie( 49 );
                Vehicle_No_Label.Text = LANGUAGE.Get_Entrie( 50 );
                Type_Vehicle_Label.Text = LANGUAGE.Get_Entrie( 51 );
                Type_Vehicle_Label_2.Text = LANGUAGE.Get_Entrie( 52 );
                Client_No_Label.Text = LANGUAGE.Get_Entrie( 53 );
                Front_Axle_Label.Text = LANGUAGE.Get_Entrie( 54 );
                Rear_Axle_Label.Text = LANGUAGE.Get_Entrie( 55 );
                // From Label_56 to Label_101 each name equals its index, so these can be matched
                // to the language table by name alone.
                Label_56.Text = LANGUAGE.Get_Entrie( 56 );
                Label_57.Text = LANGUAGE.Get_Entrie( 57 );
                Label_58.Text = LANGUAGE.Get_Entrie( 58 );
                Label_59.Text = LANGUAGE.Get_Entrie( 59 );
                Label_60.Text = LANGUAGE.Get_Entrie( 60 );
                Label_61.Text = LANGUAGE.Get_Entrie( 61 );
                Label_62.Text = LANGUAGE.Get_Entrie( 62 );
                Label_63.Text = LANGUAGE.Get_Entrie( 63 );
                Label_64.Text = LANGUAGE.Get_Entrie( 64 );
                Label_65.Text = LANGUAGE.Get_Entrie( 65 );
                Label_100.Text = LANGUAGE.Get_Entrie( 100 );
                Label_101.Text = LANGUAGE.Get_Entrie( 101 );

                // Spinner prompts draw on 102 to 106: 102 for the six motor spinners, 103 for the
                // five channel spinners, 104 for both presence spinners and the emergency stop,
                // 105 for the counters and 106 for the language picker. Android shows Prompt as
                // the title of the choice list when the spinner opens as a dialog.
                spinnerLeftMotor.Prompt = LANGUAGE.Get_Entrie( 102 );
                spinnerRightMotor.Prompt = LANGUAGE.Get_Entrie( 102 );
                spinnerReverseLeftMotor.Prompt = LANGUAGE.Get_Entrie( 102 );
                spinnerReverseRightMotor.Prompt = LANGUAGE.Get_Entrie( 102 );
                spinnerSuspensionLeftMotor.Prompt = LANGUAGE.Get_Entrie( 102 );
                spinnerSuspensionRightMotor.Prompt = LANGUAGE.Get_Entrie( 102 );
                spinnerLeftForceChannel.Prompt = LANGUAGE.Get_Entrie( 103 );
                spinnerRightForceChannel.Prompt = LANGUAGE.Get_Entrie( 103 );
                spinnerLeftWeightChannel.Prompt = LANGUAGE.Get_Entrie( 103 );
                spinnerRightWeightChannel.Prompt = LANGUAGE.Get_Entrie( 103 );
                spinnerSidelipChannel.Prompt = LANGUAGE.Get_Entrie( 103 );
                spinnerLeftPresence.Prompt = LANGUAGE.Get_Entrie( 104 );
                spinnerRightPresence.Prompt = LANGUAGE.Get_Entrie( 104 );
                spinnerLeftCounter.Prompt = LANGUAGE.Get_Entrie( 105 );
                spinnerRightCounter.Prompt = LANGUAGE.Get_Entrie( 105 );
                spinnerLanguage.Prompt = LANGUAGE.Get_Entrie( 106 );
                // The emergency stop spinner takes the same prompt as the presence spinners, entry
                // 104, even though addItemsOnSpinners gives it the yes/no list rather than the
                // input list.
                spinnerEmergencyStop.Prompt = LANGUAGE.Get_Entrie( 104 );

                // These two labels were looked up with the others but are only written here, after
                // the spinner prompts, so a spinner field that is not yet set stops them too.
                Left_Label_6.Text = LANGUAGE.Get_Entrie( 42 );
                Right_Label_6.Text = LANGUAGE.Get_Entrie( 43 );
                // Entries 115 to 117 are assigned out of order here; Efficiency_Label shows 116,
                // the same text as the suspension efficiency label below.
                Label_117.Text = LANGUAGE.Get_Entrie( 117 );
                Label_115.Text = LANGUAGE.Get_Entrie( 115 );
                Efficiency_Label.Text = LANGUAGE.Get_Entrie( 116 );

                // The Suspension_Results labels are activity fields rather than locals found
                // above, so they must already be bound when this runs. They reuse 54 and 55 for
                // the axles and 42 and 43 for the sides, and add 120 to 123 for weights,
                // efficiency difference and the button.
                Suspension_Results_Front_Axle_Label.Text = LANGUAGE.Get_Entrie( 54 );
                Suspension_Results_Rear_Axle_Label.Text = LANGUAGE.Get_Entrie( 55 );
                Suspension_Results_Left1_Label.Text = LANGUAGE.Get_Entrie( 42 );
                Suspension_Results_Right1_Label.Text = LANGUAGE.Get_Entrie( 43 );
                Suspension_Results_Left2_Label.Text = LANGUAGE.Get_Entrie( 42 );
                Suspension_Results_Right2_Label.Text = LANGUAGE.Get_Entrie( 43 );
                Suspension_Results_Weight_Label.Text = LANGUAGE.Get_Entrie( 122 );
                Suspension_Results_Total_Weight_Label.Text = LANGUAGE.Get_Entrie( 120 );
                Suspension_Results_Efficiency_Label.Text = LANGUAGE.Get_Entrie( 116 );
                Suspension_Results_Efficiency_Difference_Label.Text = LANGUAGE.Get_Entrie( 121 );
                // Entry 123 goes to a text view named as a button caption, which is the last
                // assignment; any failure earlier in the method leaves it untranslated.
                Suspension_Results_Button_Text.Text = LANGUAGE.Get_Entrie( 123 );
            }
            catch( Exception ex )
            {
                // The exception is logged and the method returns normally, so the caller cannot
                // tell whether every label was updated.
                DEBUG.Exception( ex );
            }
        }

        /// <summary>
        /// Binds each spinner to its item list and to spinner_ItemSelected. Every spinner that gets
        /// the handler also gets exactly one adapter: thirteen share the input list, two the output
        /// list, one the language list and one the yes/no list.
        /// </summary>
        public void addItemsOnSpinners()
        {
            // As in Load_Language, one try spans the whole method, so a single field that is not
            // set leaves all later spinners without a handler or an adapter.
            try
            {
                // The handler is attached with +=, so calling this method a second time adds it
                // again and spinner_ItemSelected then runs twice for each selection. It is
                // attached before the adapters are set, so any selection event Android raises once
                // a spinner has items and is laid out also reaches the handler.
                spinnerLeftMotor.ItemSelected += spinner_ItemSelected;
                spinnerRightMotor.ItemSelected += spinner_ItemSelected;
                spinnerReverseLeftMotor.ItemSelected += spinner_ItemSelected;
                spinnerReverseRightMotor.ItemSelected += spinner_ItemSelected;
                spinnerLeftPresence.ItemSelected += spinner_ItemSelected;
                spinnerRightPresence.ItemSelected += spinner_ItemSelected;
                spinnerLeftCounter.ItemSelected += spinner_ItemSelected;
                spinnerRightCounter.ItemSelected += spinner_ItemSelected;
                spinnerLeftForceChannel.ItemSelected += spinner_ItemSelected;
                spinnerRightForceChannel.ItemSelected += spinner_ItemSelected;
                spinnerEmergencyStop.ItemSelected += spinner_ItemSelected;
                spinnerSuspensionLeftMotor.ItemSelected += spinner_ItemSelected;
                spinnerSuspensionRightMotor.ItemSelected += spinner_ItemSelected;
                spinnerLeftWeightChannel.ItemSelected += spinner_ItemSelected;
                spinnerRightWeightChannel.ItemSelected += spinner_ItemSelected;
                spinnerSidelipChannel.ItemSelected += spinner_ItemSelected;
                spinnerLanguage.ItemSelected += spinner_ItemSelected;

                // CreateFromResource reads a string-array resource; SimpleSpinnerItem draws the
                // closed spinner and SimpleSpinnerDropDownItem, set on the next line, draws each
                // row of the open list.
                var adapterActuators = ArrayAdapter.CreateFromResource( this, Resource.Array.Entradas_array, Android.Resource.Layout.SimpleSpinnerItem );
                adapterActuators.SetDropDownViewResource( Android.Resource.Layout.SimpleSpinnerDropDownItem );

                // One adapter instance serves all thirteen spinners here. They share the item
                // list, but each spinner keeps its own selected position.
                spinnerLeftMotor.Adapter = adapterActuators;
                spinnerRightMotor.Adapter = adapterActuators;
                spinnerReverseLeftMotor.Adapter = adapterActuators;
                spinnerReverseRightMotor.Adapter = adapterActuators;
                spinnerLeftPresence.Adapter = adapterActuators;
                spinnerRightPresence.Adapter = adapterActuators;
                spinnerLeftForceChannel.Adapter = adapterActuators;
                spinnerRightForceChannel.Adapter = adapterActuators;
                spinnerSuspensionLeftMotor.Adapter = adapterActuators;
                spinnerSuspensionRightMotor.Adapter = adapterActuators;
                spinnerLeftWeightChannel.Adapter = adapterActuators;
                spinnerRightWeightChannel.Adapter = adapterActuators;
                spinnerSidelipChannel.Adapter = adapterActuators;

                // The variable is reused for the output list; the spinners already given the input
                // adapter keep their own reference to it, so reassigning the variable does not
                // change them.
                adapterActuators = ArrayAdapter.CreateFromResource( this, Resource.Array.Salidas_array, Android.Resource.Layout.SimpleSpinnerItem );
                adapterActuators.SetDropDownViewResource( Android.Resource.Layout.SimpleSpinnerDropDownItem );
                // Only the two counter spinners get the output list; all other channel and motor
                // spinners choose from the input list.
                spinnerLeftCounter.Adapter = adapterActuators;
                spinnerRightCounter.Adapter = adapterActuators;

                // The language list is built at run time from LANGUAGE.Get_Languages, not from a
                // resource, so the positions the language spinner reports follow the order of that
                // list.
                var adapterLanguages = new ArrayAdapter<string>( this, Android.Resource.Layout.SimpleSpinnerItem, LANGUAGE.Get_Languages() );
                adapterLanguages.SetDropDownViewResource( Android.Resource.Layout.SimpleSpinnerDropDownItem );
                spinnerLanguage.Adapter = adapterLanguages;

                // The yes/no list is used only by the emergency stop spinner.
                var adapterYNSpinner = ArrayAdapter.CreateFromResource( this, Resource.Array.yn_array, Android.Resource.Layout.SimpleSpinnerItem );
                adapterYNSpinner.SetDropDownViewResource( Android.Resource.Layout.SimpleSpinnerDropDownItem );
                spinnerEmergencyStop.Adapter = adapterYNSpinner;
            }
            catch( Exception exception )
            {
                // Logged and swallowed like the label loader; spinners after the failing one stay
                // without a handler and adapter, and nothing tells the caller so.
                DEBUG.Exception( exception );
            }
        }
    }
}
