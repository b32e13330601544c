/*
 * Copies the simulator settings stored for one test step into static HttpServer fields, either as
 * stored text or as the result of a two-operand formula. Both entry methods check the three step
 * keys, query one side of the if_set_to_operator split, sort the rows so they apply in aid order,
 * and dispatch each row on its parameter code. The formula path turns each operand code into a
 * current HttpServer value through the lookup helpers and combines the two with get_result_value
 * or get_result_value_Lead_E_Type. It then writes the result back as a string. The static
 * HttpServer fields carry state between calls, so formula rows see whatever earlier calls and
 * earlier rows left there.
 */
namespace SingleChannelECG
{
    using System;
    using System.Data;
    using eJetMicro2CSharp;

    /// <summary>
    /// Loads the stored simulator settings for one step of a test procedure and writes them into
    /// the static HttpServer fields. A step's rows are split by if_set_to_operator. Rows with it
    /// set to 1 are computed from current values by secg_set_httpServerValue_operator, and all
    /// other rows are copied as they stand by secg_set_httpServerValue.
    /// </summary>
    internal class secgValueAssign
    {
        /// <summary>
        /// Writes each stored row as literal text. The value column is written unchanged and the
        /// blink column sets the matching flag. The method returns nothing and reports neither
        /// skipped rows nor an empty result. In SQL, a NULL if_set_to_operator satisfies neither
        /// the &lt;&gt;1 filter here nor the =1 filter in the operator method, so a row like that
        /// is applied by neither method.
        /// </summary>
        public static void secg_set_httpServerValue(string testing_master_aid, string line_index, string line_index_sub)
        {
            long number;
            // All three keys must parse as whole numbers before they are joined into the SQL text.
            // If any one fails, the method returns and changes nothing. The parsed number is not
            // used afterwards.
            if (!long.TryParse(testing_master_aid, out number) || !long.TryParse(line_index, out number) || !long.TryParse(line_index_sub, out number))
            {
                return;
            }
            // long.TryParse with its default style accepts surrounding white space and a leading
            // sign. Text such as " 12" therefore passes the guard and is joined into the SQL
            // exactly as given, not as the parsed number.
            string sql = " select * from testing_master_line_question_subsub_secgvalue " +
                         " where testing_master_aid=" + testing_master_aid +
                         " and line_index=" + line_index +
                         " and line_index_sub=" + line_index_sub +
                         " and if_set_to_operator<>1 ";
            // The loop reads secg_function_parameter_code, secg_function_parameter_value and
            // if_set_html_blink by column name. The table behind select * must therefore have
            // those columns.
            DataView dv = DBfunc.db_getDV(sql);
            // The sort is applied only when rows came back. An empty view skips it, and the loop
            // below then does nothing.
            if (dv.Count > 0)
            {
                // Sorting ends on aid, so rows are applied in aid order. When two rows carry the
                // same parameter code, the one with the higher aid is written last and wins.
                dv.Sort = "line_index,line_index_sub,aid";
            }
            // Once Sort is set, dv[i] follows the sorted order, so i walks this step's rows by
            // aid. An unsorted view would give the rows in the order the query returned them.
            for (int i = 0; i < dv.Count; i++)
            {
                // Each parameter code sets one HttpServer value and, for most codes, its blink
                // flag. A code not listed here changes nothing in the switch, but it can still
                // match the SelfDefineParameter check after it.
                string secg_function_parameter_code = DBfunc.DBNull_str(dv[i]["secg_function_parameter_code"], "");
                switch (secg_function_parameter_code)
                {
                    // The value is stored with no format check. A NULL or blank value becomes an
                    // empty string and overwrites any earlier LEAD_E_Type.
                    case "LEAD_E":
                        HttpServer.LEAD_E_Type = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        // Only the text "1" turns blinking on. Null, empty or any other text sets
                        // the flag to "0", so each row also clears a blink left by an earlier
                        // step.
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.LEAD_E_Type_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.LEAD_E_Type_if_Blink = "0";
                        }
                        break;

                    // This case and the ones after it store the value text unchanged. A later
                    // formula that reads one of these fields as a number gets zero if the text is
                    // not numeric.
                    case "MAIN_OUTPUT_SELECT":
                        HttpServer.MAIN_OUTPUT_SELECT = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.MAIN_OUTPUT_SELECT_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.MAIN_OUTPUT_SELECT_if_Blink = "0";
                        }
                        break;

                    // The code Parameters_Amplitude writes the field Amplitude. A formula names
                    // this value by the code, not by the field name, when it uses it as an
                    // operand.
                    case "Parameters_Amplitude":
                        HttpServer.Amplitude = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.Amplitude_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.Amplitude_if_Blink = "0";
                        }
                        break;

                    // The code Parameters_Frequency_Hz writes FrequencyHz, and the operand lookup
                    // reads it back under the same code.
                    case "Parameters_Frequency_Hz":
                        HttpServer.FrequencyHz = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.FrequencyHz_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.FrequencyHz_if_Blink = "0";
                        }
                        break;

                    // The code Parameters_Frequency_BMP writes FrequencyBMP and can also be read
                    // back as a numeric operand.
                    case "Parameters_Frequency_BMP":
                        HttpServer.FrequencyBMP = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.FrequencyBMP_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.FrequencyBMP_if_Blink = "0";
                        }
                        break;
                    
                    // QRS_Duration is written here, and a formula can also compute it. The operand
                    // lookup has no QRS_Duration case, though, so the value set here never feeds a
                    // formula.
                    case "QRS_Duration":
                        HttpServer.QRS_Duration = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.QRS_Duration_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.QRS_Duration_if_Blink = "0";
                        }
                        break;

                    // PacingAmplitude and PacingDuration use the same text for code and field.
                    // Both can be read back as numeric operands.
                    case "PacingAmplitude":
                        HttpServer.PacingAmplitude = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.PacingAmplitude_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.PacingAmplitude_if_Blink = "0";
                        }
                        break;

                    case "PacingDuration":
                        HttpServer.PacingDuration = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.PacingDuration_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.PacingDuration_if_Blink = "0";
                        }
                        break;

                    // T_wave and specialwaveform are copied as text. Only T_wave also has a
                    // formula case in the operator method.
                    case "T_wave":
                        HttpServer.T_wave = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.T_wave_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.T_wave_if_Blink = "0";
                        }
                        break;

                    case "specialwaveform":
                        HttpServer.specialwaveform = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.specialwaveform_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.specialwaveform_if_Blink = "0";
                        }
                        break;

                    // PulseWidth_ms can be the target of a formula but has no operand lookup, so a
                    // formula that names it as an operand reads zero.
                    case "PulseWidth_ms":
                        HttpServer.PulseWidth_ms = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.PulseWidth_ms_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.PulseWidth_ms_if_Blink = "0";
                        }
                        break;


                    // Most codes from here to bScanEnable are check flags and scan settings that
                    // only this method sets. Only dMainsNoiseAmp, DCSetting_Value and the
                    // Linearity amplitude and frequency codes can also be computed by a formula.
                    case "bBaseline1VCheck":
                        HttpServer.bBaseline1VCheck = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.bBaseline1VCheck_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.bBaseline1VCheck_if_Blink = "0";
                        }
                        break;

                    // Check flags are stored as the text given. Nothing here converts them to a
                    // boolean or limits them to particular values.
                    case "Linearity_and_Dynamic_Range_Test_Checked":
                        HttpServer.Linearity_and_Dynamic_Range_Test_Checked = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.Linearity_and_Dynamic_Range_Test_Checked_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.Linearity_and_Dynamic_Range_Test_Checked_if_Blink = "0";
                        }
                        break;

                    case "Linearity_and_Dynamic_Range_Test_Amplitude":
                        HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude_if_Blink = "0";
                        }
                        break;

                    case "Linearity_and_Dynamic_Range_Test_Frequency":
                        HttpServer.Linearity_and_Dynamic_Range_Test_Frequency = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.Linearity_and_Dynamic_Range_Test_Frequency_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.Linearity_and_Dynamic_Range_Test_Frequency_if_Blink = "0";
                        }
                        break;

                    case "bNoise100uVCheck":
                        HttpServer.bNoise100uVCheck = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.bNoise100uVCheck_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.bNoise100uVCheck_if_Blink = "0";
                        }
                        break;

                    case "dMainsNoiseAmp":
                        HttpServer.dMainsNoiseAmp = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.dMainsNoiseAmp_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.dMainsNoiseAmp_if_Blink = "0";
                        }
                        break;

                    case "BaselineSetting50Hz60Hz80Hz100Hz":
                        // BaselineSetting50Hz60Hz80Hz100Hz is stored as one text value. Nothing
                        // here checks it against a set of allowed settings.
                        HttpServer.BaselineSetting50Hz60Hz80Hz100Hz = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.BaselineSetting50Hz60Hz80Hz100Hz_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.BaselineSetting50Hz60Hz80Hz100Hz_if_Blink = "0";
                        }
                        break;

                    case "AAMIDriftTest_Checked":
                        HttpServer.AAMIDriftTest_Checked = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.AAMIDriftTest_Checked_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.AAMIDriftTest_Checked_if_Blink = "0";
                        }
                        break;

                    // DCVariable_Checked and DCCommon_Checked are written independently. Nothing
                    // here stops both flags from being on at once.
                    case "DCVariable_Checked":
                        HttpServer.DCVariable_Checked = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.DCVariable_Checked_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.DCVariable_Checked_if_Blink = "0";
                        }
                        break;

                    case "DCCommon_Checked":
                        HttpServer.DCCommon_Checked = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.DCCommon_Checked_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.DCCommon_Checked_if_Blink = "0";
                        }
                        break;

                    // No -1000 to 1000 limit applies on this path, so a stored "1500" is written
                    // as "1500". A later formula that reads DCSetting_Value uses this text only if
                    // it is numeric.
                    case "DCSetting_Value":
                        HttpServer.DCSetting_Value = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.DCSetting_Value_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.DCSetting_Value_if_Blink = "0";
                        }
                        break;

                    case "bInputImpedance_Checked":
                        HttpServer.bInputImpedance_Checked = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.bInputImpedance_Checked_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.bInputImpedance_Checked_if_Blink = "0";
                        }
                        break;

                    // dStartFreq, dStopFreq and dDuration are each written on their own. Nothing
                    // here compares the start value with the stop value.
                    case "dStartFreq":
                        HttpServer.dStartFreq = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.dStartFreq_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.dStartFreq_if_Blink = "0";
                        }
                        break;

                    case "dStopFreq":
                        HttpServer.dStopFreq = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.dStopFreq_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.dStopFreq_if_Blink = "0";
                        }
                        break;

                    case "dDuration":
                        HttpServer.dDuration = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.dDuration_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.dDuration_if_Blink = "0";
                        }
                        break;

                    case "bScanEnable":
                        HttpServer.bScanEnable = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.bScanEnable_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.bScanEnable_if_Blink = "0";
                        }
                        break;


                    // This code and ForceGoTo_Procedure set only the value. Their blink flags are
                    // never touched here.
                    case "ResetGlobalRunningTime":
                        HttpServer.ResetGlobalRunningTime = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        break;

                    case "ForceGoTo_Procedure":
                        // The code ForceGoTo_Procedure writes the field GoToProcedure, so the
                        // field cannot be found by searching for the code name.
                        HttpServer.GoToProcedure = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        break;

                    case "CountUpTimerAndClickToGoProcedure":
                        // A non-numeric value leaves both countdown fields as they were. A numeric
                        // value also turns the display on by setting the show flag to "1".
                        if (general.IsNumeric(DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "")))
                        {
                            // The show flag is set to "1" here and is never set back to "0" in
                            // this file. A later row with a non-numeric value therefore leaves an
                            // earlier "1" in place.
                            HttpServer.CountUpTimerAndClickToGoProcedure_if_show = "1";
                            // The stored value is the text that passed the numeric check, not a
                            // converted number.
                            HttpServer.CountUpTimerAndClickToGoProcedure_go_to_procedure = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                        }
                        break;
                }
                // This check runs for every row after the switch, whether or not the switch
                // matched. The code is the 19-character prefix "SelfDefineParameter" followed by a
                // two-digit slot number. For example, "SelfDefineParameter07" stores the value in
                // slot 7.
                if (DBfunc.DBNull_str(dv[i]["secg_function_parameter_code"], "").Length >= 19 && "SelfDefineParameter" == DBfunc.DBNull_str(dv[i]["secg_function_parameter_code"], "").Substring(0, 19))
                {
                    // The slot value stays text. It is checked for being numeric only when a
                    // formula reads the slot through the operand lookup.
                    string Value = DBfunc.DBNull_str(dv[i]["secg_function_parameter_value"], "");
                    // The two characters after the prefix are read as a decimal number, so "05"
                    // and "5x" are handled differently by Convert.ToInt32. Only the first of these
                    // parses.
                    int index = Convert.ToInt32(DBfunc.DBNull_str(dv[i]["secg_function_parameter_code"], "").Substring(19, 2));
                    // A later row for the same slot overwrites this one, so under aid ordering the
                    // highest aid wins. Nothing in this file clears a slot, so a value stays until
                    // some later row writes that slot again.
                    HttpServer.SelfDefineParameter[index] = Value;
                }

            }
        }


        /// <summary>
        /// Applies only the computed rows (if_set_to_operator = 1). Each result is built from
        /// values already held in HttpServer, so secg_set_httpServerValue is expected to have
        /// loaded the plain values for the step first.
        /// </summary>
        public static void secg_set_httpServerValue_operator(string testing_master_aid, string line_index, string line_index_sub)
        {
            // This is the same guard as in the plain loader. A key that fails to parse ends the
            // call before any query runs.
            long number;
            if (!long.TryParse(testing_master_aid, out number) || !long.TryParse(line_index, out number) || !long.TryParse(line_index_sub, out number))
            {
                return;
            }
            // Besides the code and blink columns, each row here must supply
            // right1_object_current_value, operator_sign and right2_object_current_value. The two
            // right-hand columns hold parameter codes, not literal numbers.
            string sql = " select * from testing_master_line_question_subsub_secgvalue " +
                         " where testing_master_aid=" + testing_master_aid +
                         " and line_index=" + line_index +
                         " and line_index_sub=" + line_index_sub +
                         " and if_set_to_operator=1 ";
            // The view is built fresh on each call, so any change made to the table between the
            // plain call and this one is seen here.
            DataView dv = DBfunc.db_getDV(sql);
            if (dv.Count > 0)
            {
                // Rows are applied in aid order. A later row reads the values written by an
                // earlier row of this same call, because each result is stored back into
                // HttpServer before the next row runs.
                dv.Sort = "line_index,line_index_sub,aid";
            }
            // Parameter codes with no case here, such as the check flags and the scan settings,
            // are skipped. The SelfDefineParameter slots are also not written by this method.
            for (int i = 0; i < dv.Count; i++)
            {
                // These are declared inside the loop, so each row starts from an empty string and
                // zero. Only the cases that compute a number use them.
                string Number_str = "";
                decimal Number = 0m;
                // Every case assigns operator_sign before using it. get_result_value acts only on
                // "+", "-", "*" and "/".
                string operator_sign;
                string secg_function_parameter_code = DBfunc.DBNull_str(dv[i]["secg_function_parameter_code"], "");
                switch (secg_function_parameter_code)
                {
                    case "LEAD_E":
                        // For LEAD_E, both right-hand columns name sources (LEAD_E or a
                        // SelfDefineParameter slot), not literal values. The result is text, not a
                        // number.
                        string LEAD_E_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        string LEAD_E_right2_object_current_value = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        // Both sources are read before LEAD_E_Type is replaced, so a row that
                        // names LEAD_E as a source appends to the current value. Running the same
                        // step again appends again. With slot 3 holding "B", "A" becomes "A,B" and
                        // then "A,B,B".
                        HttpServer.LEAD_E_Type = get_result_value_Lead_E_Type(LEAD_E_right1_object_current_value, operator_sign, LEAD_E_right2_object_current_value);

                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.LEAD_E_Type_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.LEAD_E_Type_if_Blink = "0";
                        }
                        break;

                    case "Parameters_Amplitude":
                        // The right1 column names the first operand. "Parameters_Amplitude" starts
                        // from the current amplitude, and "SelfDefineParameter02" starts from slot
                        // 2.
                        string Amplitude_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        // right2_object_current_value is passed on as a parameter code and looked
                        // up like the first operand, not parsed as a number. A code that has no
                        // lookup resolves to zero.
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        // A result of 0 can come from division by zero, an unknown operator or
                        // operands that could not be read. The stored value cannot tell these
                        // cases apart.
                        Number = get_result_value(Amplitude_right1_object_current_value, operator_sign, Number_str);
                        // Decimal ToString keeps the result's scale and uses the current culture.
                        // For example, 2.50 + 1 is stored as "3.50", and a culture with a comma
                        // separator puts a comma in the text.
                        HttpServer.Amplitude = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.Amplitude_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.Amplitude_if_Blink = "0";
                        }
                        break;

                    case "Parameters_Frequency_Hz":
                        string FrequencyHz_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        // Naming Parameters_Frequency_Hz on both sides with "+" doubles the
                        // current value, so 60 becomes 120.
                        Number = get_result_value(FrequencyHz_right1_object_current_value, operator_sign, Number_str);
                        HttpServer.FrequencyHz = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.FrequencyHz_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.FrequencyHz_if_Blink = "0";
                        }
                        break;

                    case "Parameters_Frequency_BMP":
                        string FrequencyBMP_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        Number = get_result_value(FrequencyBMP_right1_object_current_value, operator_sign, Number_str);
                        HttpServer.FrequencyBMP = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.FrequencyBMP_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.FrequencyBMP_if_Blink = "0";
                        }
                        break;

                    case "QRS_Duration":
                        string QRS_Duration_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        // The lookup has no QRS_Duration case. With slot 1 holding "5", the
                        // formula "QRS_Duration + SelfDefineParameter01" therefore stores 5, not
                        // the old duration plus 5.
                        Number = get_result_value(QRS_Duration_right1_object_current_value, operator_sign, Number_str);
                        HttpServer.QRS_Duration = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.QRS_Duration_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.QRS_Duration_if_Blink = "0";
                        }
                        break;

                    case "PacingAmplitude":
                        string PacingAmplitude_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        // PacingAmplitude can be read as its own first operand. With
                        // PacingAmplitude "2" and slot 4 holding "1.5", "*" gives 3.0, and the
                        // stored text is "3.0".
                        Number = get_result_value(PacingAmplitude_right1_object_current_value, operator_sign, Number_str);
                        HttpServer.PacingAmplitude = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.PacingAmplitude_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.PacingAmplitude_if_Blink = "0";
                        }
                        break;

                    case "PacingDuration":
                        string PacingDuration_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        Number = get_result_value(PacingDuration_right1_object_current_value, operator_sign, Number_str);
                        HttpServer.PacingDuration = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.PacingDuration_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.PacingDuration_if_Blink = "0";
                        }
                        break;

                    case "T_wave":
                        string T_wave_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        Number = get_result_value(T_wave_right1_object_current_value, operator_sign, Number_str);
                        HttpServer.T_wave = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.T_wave_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.T_wave_if_Blink = "0";
                        }
                        break;

                    case "PulseWidth_ms":
                        string PulseWidth_ms_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        // Like QRS_Duration, this target has no operand lookup, so its inputs must
                        // come from other readable codes or from slots.
                        Number = get_result_value(PulseWidth_ms_right1_object_current_value, operator_sign, Number_str);
                        HttpServer.PulseWidth_ms = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.PulseWidth_ms_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.PulseWidth_ms_if_Blink = "0";
                        }
                        break;

                    case "dMainsNoiseAmp":
                        string dMainsNoiseAmp_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        // dMainsNoiseAmp has no operand lookup either. It can be computed only
                        // from the readable codes or from slots.
                        Number = get_result_value(dMainsNoiseAmp_right1_object_current_value, operator_sign, Number_str);
                        HttpServer.dMainsNoiseAmp = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.dMainsNoiseAmp_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.dMainsNoiseAmp_if_Blink = "0";
                        }
                        break;

                    case "DCSetting_Value":
                        string DCSetting_Value_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        // The computed DC setting is limited to the range -1000 to 1000 before it
                        // is stored. For example, 800 + 500 = 1300 is stored as 1000, and -600 -
                        // 700 = -1300 is stored as -1000.
                        Number = get_result_value(DCSetting_Value_right1_object_current_value, operator_sign, Number_str);
                        if (Number > 1000m)
                        {
                            Number = 1000m;
                        }
                        if (Number < -1000m)
                        {
                            Number = -1000m;
                        }
                        // The limits are decimal literals with no fractional digits. A clamped
                        // result is stored as "1000" or "-1000", while an in-range result keeps
                        // its scale, such as "999.50".
                        HttpServer.DCSetting_Value = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.DCSetting_Value_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.DCSetting_Value_if_Blink = "0";
                        }
                        break;

                    case "Linearity_and_Dynamic_Range_Test_Amplitude":
                        string Linearity_Amplitude_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        // Neither Linearity value has an operand lookup, so these formulas must
                        // take their inputs from other readable codes or from slots.
                        Number = get_result_value(Linearity_Amplitude_right1_object_current_value, operator_sign, Number_str);
                        HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude_if_Blink = "0";
                        }
                        break;

                    case "Linearity_and_Dynamic_Range_Test_Frequency":
                        string Linearity_Frequency_right1_object_current_value = DBfunc.DBNull_str(dv[i]["right1_object_current_value"], "");
                        operator_sign = DBfunc.DBNull_str(dv[i]["operator_sign"], "");
                        Number_str = DBfunc.DBNull_str(dv[i]["right2_object_current_value"], "");
                        Number = get_result_value(Linearity_Frequency_right1_object_current_value, operator_sign, Number_str);
                        HttpServer.Linearity_and_Dynamic_Range_Test_Frequency = Number.ToString();
                        if (DBfunc.DBNull_str(dv[i]["if_set_html_blink"], "") == "1")
                        {
                            HttpServer.Linearity_and_Dynamic_Range_Test_Frequency_if_Blink = "1";
                        }
                        else
                        {
                            HttpServer.Linearity_and_Dynamic_Range_Test_Frequency_if_Blink = "0";
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a LEAD_E value by joining two looked-up values with a comma. For example, sources
        /// holding "A" and "B" give "A,B". Any operator other than "+" gives an empty string, and
        /// that empty string is then stored in LEAD_E_Type.
        /// </summary>
        public static string get_result_value_Lead_E_Type(string right1_object_current_value, string operator_sign, string right2_object_current_value)
        {
            // Both sources are looked up before the operator is checked. The lookups therefore run
            // even when the result will be the empty string.
            string right1_Number = get_httpServer_current_secg_value_LEAD_E(right1_object_current_value);
            string right2_Number = get_httpServer_current_secg_value_LEAD_E(right2_object_current_value);
            if ("+" == operator_sign)
            {
                // The parts are joined without trimming or removing repeats, so an empty first
                // source gives a result such as ",B".
                return (right1_Number + "," + right2_Number);
            }
            return "";
        }

        /// <summary>
        /// Applies one of + - * / to the two looked-up operands and rounds the result to 2 decimal
        /// places. For example, 10 / 3 gives 3.33 and 1.5 * 3 gives 4.5. Math.Round on decimal
        /// rounds halves to even by default, so 2.345 becomes 2.34.
        /// </summary>
        public static decimal get_result_value(string right1_object_current_value, string operator_sign, string right2_object_current_value)
        {
            // Both operands are resolved before the operator is examined. Each lookup returns zero
            // for a code it does not read, so an unknown code counts as 0 and the formula still
            // runs.
            decimal right1_Number = get_httpServer_current_secg_value(right1_object_current_value);
            decimal right2_Number = get_httpServer_current_secg_value(right2_object_current_value);
            switch (operator_sign)
            {
                case "+":
                    // The sum is rounded to two places with banker's rounding. For example, 0.125
                    // + 0 becomes 0.12.
                    return System.Math.Round(right1_Number + right2_Number, 2);

                case "-":
                    // Subtraction can give a negative result. Among the formula targets, only
                    // DCSetting_Value later limits the range.
                    return System.Math.Round(right1_Number - right2_Number, 2);

                case "*":
                    // Multiplying two values that each have two decimal places can give four
                    // places, and rounding trims them back. For example, 1.25 * 1.25 = 1.5625
                    // becomes 1.56.
                    return System.Math.Round(right1_Number * right2_Number, 2);

                case "/":
                    // Division by zero returns 0 instead of throwing. A non-zero divisor breaks
                    // out of the switch to the shared division below.
                    if (right2_Number == 0)
                    {
                        return 0;
                    }
                    break;

                default:
                    // An empty or unrecognised operator sign yields 0.
                    return 0M;
            }
            // Only a non-zero divisor reaches this line. For example, 7 / 2 gives 3.5 and 2 / 3
            // gives 0.67.
            return System.Math.Round(right1_Number / right2_Number, 2);
        }

        /// <summary>
        /// Only LEAD_E and SelfDefineParameter slots can be read as text sources. Any other code
        /// gives an empty string, which then appears as an empty part in the joined result, for
        /// example "A,".
        /// </summary>
        public static string get_httpServer_current_secg_value_LEAD_E(string secg_function_parameter_code)
        {
            if (secg_function_parameter_code == "LEAD_E")
            {
                // LEAD_E_Type is returned as it stands. A value joined by an earlier formula row,
                // such as "A,B", is carried into the next join whole.
                return HttpServer.LEAD_E_Type;
            }
            // The slot number is the two characters that follow the 19-character prefix, as in the
            // value loader.
            if (secg_function_parameter_code.Length >= 19 && "SelfDefineParameter" == secg_function_parameter_code.Substring(0, 19))
            {
                // The two characters after the prefix pick the slot, so "SelfDefineParameter12"
                // reads slot 12.
                int index = Convert.ToInt32(secg_function_parameter_code.Substring(19, 2));
                // LEAD_E values are text, so the slot is returned through ToString with no numeric
                // check.
                return HttpServer.SelfDefineParameter[index].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the current numeric value behind a parameter code. A value that is not numeric,
        /// or a code with no case here, returns zero. QRS_Duration, T_wave and the other computed
        /// codes without a case therefore read as zero when they are used as operands.
        /// </summary>
        public static decimal get_httpServer_current_secg_value(string secg_function_parameter_code)
        {
            // Only these five named codes and the SelfDefineParameter slots resolve to a value.
            // Every other code falls to the default branch and returns zero.
            switch (secg_function_parameter_code)
            {
                case "DCSetting_Value":
                    // DCSetting_Value is checked here, but when it is numeric the switch breaks
                    // and the conversion is done by the shared return at the end of the method.
                    if (!general.IsNumeric(HttpServer.DCSetting_Value))
                    {
                        return decimal.Zero;
                    }
                    break;

                case "Parameters_Amplitude":
                    if (general.IsNumeric(HttpServer.Amplitude))
                    {
                        // The code Parameters_Amplitude reads the field Amplitude.
                        // Convert.ToDecimal on a string parses it using the current culture.
                        return Convert.ToDecimal(HttpServer.Amplitude);
                    }
                    return decimal.Zero;

                case "Parameters_Frequency_Hz":
                    if (general.IsNumeric(HttpServer.FrequencyHz))
                    {
                        return Convert.ToDecimal(HttpServer.FrequencyHz);
                    }
                    return decimal.Zero;

                case "Parameters_Frequency_BMP":
                    if (general.IsNumeric(HttpServer.FrequencyBMP))
                    {
                        return Convert.ToDecimal(HttpServer.FrequencyBMP);
                    }
                    return decimal.Zero;

                case "PacingAmplitude":
                    if (general.IsNumeric(HttpServer.PacingAmplitude))
                    {
                        return Convert.ToDecimal(HttpServer.PacingAmplitude);
                    }
                    return decimal.Zero;

                case "PacingDuration":
                    if (general.IsNumeric(HttpServer.PacingDuration))
                    {
                        return Convert.ToDecimal(HttpServer.PacingDuration);
                    }
                    return decimal.Zero;

                default:
                    // Any code starting with the SelfDefineParameter prefix reads that slot. The
                    // slot value is converted only when it is numeric, and is otherwise zero.
                    if ((secg_function_parameter_code.Length >= 19) && ("SelfDefineParameter" == secg_function_parameter_code.Substring(0, 19)))
                    {
                        int index = Convert.ToInt32(secg_function_parameter_code.Substring(19, 2));
                        // The slot is read through ToString and then checked. Text such as "abc"
                        // gives zero, while "2.5" gives 2.5.
                        string value = HttpServer.SelfDefineParameter[index].ToString();
                        if (general.IsNumeric(value))
                        {
                            return Convert.ToDecimal(value);
                        }
                    }
                    return decimal.Zero;
            }
            // Only the DCSetting_Value case reaches this line, and only after its value has passed
            // the numeric check.
            return Convert.ToDecimal(HttpServer.DCSetting_Value);
        }
    }
}
