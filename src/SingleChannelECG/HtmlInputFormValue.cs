/*
 * Builds HTML fragments for an ECG test procedure page and its result page, using database rows
 * and static values held on HttpServer. standard_form_db_get_question_html reads the question rows
 * for one step. It passes each row's line_index to one of four control writers, and each writer
 * reads the sub-option rows for that line_index, sorted by line_index_sub. Every form control in
 * one question is named "radio"+line_index. stanard_result reads the current simulator settings
 * from HttpServer and writes a label for each non-empty one, with the name and unit fetched by two
 * lookup queries. It can also add a blink script that calls the change_color function written at
 * the top of the page. Values placed into SQL go through sql_number or sql_text, and the free-text
 * values placed into HTML go through html_text.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using eJetMicro2CSharp;

namespace SingleChannelECG
{
    /// <summary>
    /// Has only static methods and no fields. All the state it reads comes from the database
    /// through DBfunc or from static members of HttpServer and general, so every call rebuilds its
    /// HTML from scratch.
    /// </summary>
    class HtmlInputFormValue
    {
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null value becomes an empty string, so the query compares
        /// against ''.
        /// </summary>
        private static string sql_text(string value)
        {
            // Only null is handled here. An empty string passes through Replace unchanged and also
            // gives an empty string.
            if (value == null)
            {
                return "";
            }
            // The text is not trimmed, so leading and trailing spaces stay part of the compared
            // value. For example, "a'b'c" becomes "a''b''c".
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Only an optional minus sign, digits and an optional decimal fraction pass, after
        /// trimming. For example, " 12 " becomes 12. Anything else, such as "+5", "1e3" or "",
        /// becomes the literal NULL. A comparison "col=NULL" matches no rows, so every caller then
        /// gets an empty result rather than an error.
        /// </summary>
        private static string sql_number(string value)
        {
            // Null is tested before Trim, so Trim is never called on null. The pattern is matched
            // against the trimmed text, so " 7" passes. ".5" fails because a digit must come
            // first, and "5." fails because a dot must be followed by at least one digit.
            if (value == null || !System.Text.RegularExpressions.Regex.IsMatch(value.Trim(), @"^-?\d+(\.\d+)?$"))
            {
                // The result is returned without quotes, so it lands in the query as the SQL
                // keyword NULL and not as the text 'NULL'.
                return "NULL";
            }
            // Returns the trimmed text and not the original, so "-3.25 " goes into the query as
            // -3.25 with no surrounding spaces.
            return value.Trim();
        }

        /// <summary>
        /// A null value becomes an empty string, so callers can concatenate the result without
        /// checking.
        /// </summary>
        private static string html_text(string value)
        {
            // Null is handled before the encoder is called, so the result is always a string that
            // can be concatenated.
            if (value == null)
            {
                return "";
            }
            // WebUtility.HtmlEncode turns characters such as <, >, & and quotes into entities. For
            // example, "a<b" becomes "a&lt;b". A quote in the value therefore cannot end the
            // single-quoted attribute it is written into.
            return System.Net.WebUtility.HtmlEncode(value);
        }

        /// <summary>
        /// Builds the question block for one procedure step. Rows come back in ascending "sequence"
        /// order. Each row writes its description text, then the control named by its type code.
        /// "Description" rows and unknown type codes write the text only.
        /// </summary>
        public static string standard_form_db_get_question_html(string testing_master_aid, string language_code, string procudure_step)
        {
            // Collects the text and control of every question row in order. The finished string is
            // the only output, and nothing is written to the database.
            System.Text.StringBuilder sbret = new System.Text.StringBuilder();

            // Reads every question row for one master aid, language and step. The two numbers go
            // through sql_number and the language through sql_text, so a non-numeric aid or step
            // gives NULL in the query and an empty view.
            DataView temp_pw_dv = DBfunc.db_getDV(@" select * from testing_master_line_question 
                         where testing_master_aid=" + sql_number(testing_master_aid) + @" and language_code='" + sql_text(language_code) + @"' 
                            and procudure_step=" + sql_number(procudure_step));
            // Sort is set only when rows came back. An empty view skips the loop, and the method
            // returns an empty string.
            if (temp_pw_dv.Count > 0)
            {
                // The loop reads rows through the view in this order, so the position i follows
                // ascending sequence and not the order the database returned.
                temp_pw_dv.Sort = " sequence ";
            }

            // i indexes the sorted view. Each row is handled on its own, and nothing carries over
            // from one question to the next.
            for (int i = 0; i < temp_pw_dv.Count; i++)
            {
                // A DBNull line_index falls back to "0". Every sub-option lookup below then
                // filters on line_index=0.
                string line_index = DBfunc.DBNull_str(temp_pw_dv[i]["line_index"], "0");
                string description_question_full = "";

                // A DBNull description becomes an empty string. The row then writes no text, but
                // its control is still written below.
                description_question_full = DBfunc.DBNull_str(temp_pw_dv[i]["question_description_show_for_user"], "");

                // Newlines are turned into <br/> before spaces become &nbsp;. Because "<br/>"
                // contains no space, the inserted tags stay intact. A Windows "\r\n" becomes two
                // breaks, "<br/><br/>".
                description_question_full = description_question_full.Replace("\n", "<br/>");
                description_question_full = description_question_full.Replace("\r", "<br/>");
                // Each space becomes its own &nbsp;, so two spaces in the stored text still show
                // as two in the browser instead of collapsing into one.
                description_question_full = description_question_full.Replace(" ", "&nbsp;");

                // The description goes in before the control, with no separator added, so any gap
                // between them has to come from the stored text itself.
                sbret.Append(description_question_full);

                // This column is read as the 1-based position of the option the user chose before.
                // It is not a line_index_sub value.
                string last_user_selected_index = DBfunc.DBNull_str(temp_pw_dv[i]["question_comment_backend_user"], "");



                // The type code is compared exactly, including case. For example, "textbox" or a
                // DBNull code falls to default and writes only the description.
                switch (DBfunc.DBNull_str(temp_pw_dv[i]["question_html_object_type_code"], ""))
                {
                    case "Description":
                        break;
                    case "DropdownList":
                        // The drop-down receives the earlier selection, so it can mark the
                        // matching option as selected.
                        sbret.Append(DropdownList_html(testing_master_aid, language_code, line_index, last_user_selected_index));
                        break;
                    case "RadioButtonHorizontal":
                        // Horizontal and vertical radios share one writer. Only the layout string
                        // passed in differs.
                        sbret.Append(radiobutton_html(testing_master_aid, language_code, line_index, "RadioButtonHorizontal", last_user_selected_index));
                        break;
                    case "RadioButtonVertical":
                        // Passing "RadioButtonVertical" makes the writer append a <br/> after each
                        // option, so the options stack one per line.
                        sbret.Append(radiobutton_html(testing_master_aid, language_code, line_index, "RadioButtonVertical", last_user_selected_index));
                        break;
                    case "HiddenValue":
                        // Hidden fields take no earlier selection, because every sub-option is
                        // written regardless.
                        sbret.Append(HiddenValue_html(testing_master_aid, language_code, line_index));
                        break;
                    case "Textbox":
                        // The text box writer takes no earlier selection. It reads the stored
                        // value for each box itself from the value table.
                        sbret.Append(Textbox_html(testing_master_aid, language_code, line_index));
                        break;
                    default:
                        break;
                // end switch
                }


            // end loop
            }

            // Returns an empty string when the step has no question rows, or when every row has
            // empty text and writes no control.
            return sbret.ToString();

        }

        /// <summary>
        /// Every radio in one question shares the name "radio"+line_index. The browser therefore
        /// submits a single value per question, the chosen line_index_sub. Each id is made unique
        /// by adding "_"+line_index_sub, so each label can point at its own input.
        /// </summary>
        public static string radiobutton_html(string testing_master_aid, string language_code, string line_index,string RadioType,string last_user_selected_index)
        {
            // Holds every radio and label for one question, in line_index_sub order.
            System.Text.StringBuilder sbret = new System.Text.StringBuilder();

            // The sub-options are matched by master aid, language and line_index only. The
            // procedure step plays no part here, so a line_index shared across steps gives the
            // same options.
            DataView dv = DBfunc.db_getDV(@" select * from testing_master_line_question_sub 
                         where testing_master_aid=" + sql_number(testing_master_aid) + @" and language_code='" + sql_text(language_code) + @"' 
                            and line_index=" + sql_number(line_index));
            // Sorting only when rows exist mirrors the question query. An empty view writes
            // nothing, not even an empty group.
            if (dv.Count > 0)
            {
                dv.Sort = " line_index_sub ";
            }

            for (int i = 0; i < dv.Count; i++)
            {
                // A DBNull line_index_sub becomes an empty string. The radio then gets an id
                // ending in "_" and an empty value.
                string line_index_sub = DBfunc.DBNull_str(dv[i]["line_index_sub"], "");
                // For example, line_index "5" and line_index_sub "2" give the id radio5_2, which
                // the label's for attribute below repeats.
                string radio_id = line_index+"_"+ line_index_sub;
                // Every option of this question uses the same group, so the browser lets only one
                // of them be chosen.
                string display_group = line_index;

                // The column name is read exactly as spelled here. A DBNull gives a label with no
                // text.
                string disaply_content_for_user = DBfunc.DBNull_str(dv[i]["disaply_content_for_user"], "");
                // Stays empty unless one of the two rules below marks this option. Otherwise the
                // input is written with no checked attribute.
                string if_check = "";

                // When there is no earlier selection, the first option in line_index_sub order is
                // checked by default.
                if (i == 0 && last_user_selected_index == "")
                {
                    // The default and the earlier selection rule cannot both fire: this one needs
                    // an empty earlier selection, and the next one needs a non-empty one.
                    if_check = "checked";
                }


                // An earlier selection is matched by its position in the sorted list. For example,
                // "2" checks the second row whatever its line_index_sub is. A number larger than
                // the row count leaves every radio unchecked.
                if (last_user_selected_index != "" && general.IsNumeric(last_user_selected_index))
                {
                    // Convert.ToInt32 runs only after general.IsNumeric has accepted the text. For
                    // example, "2" checks the row with i equal to 1, and "0" matches no row.
                    if (i+1 == Convert.ToInt32(last_user_selected_index))
                    {
                        if_check = "checked";
                    }
                }
                // Label text gets the same newline and space conversion as the question text, in
                // the same order.
                string content = "<input type='radio' id='radio" + radio_id + "' name='radio" + display_group + "' value='" + line_index_sub + "' " + if_check + "/><label for='radio" + radio_id + "'>" + disaply_content_for_user.Replace("\n", "<br/>").Replace("\r", "<br/>").Replace(" ", "&nbsp;") + "</label> ";

                // The label is written straight after its input. The trailing space in the content
                // keeps horizontal options apart.
                sbret.Append(content);

                // Horizontal and vertical layouts differ only by this break after each option.
                if (RadioType == "RadioButtonVertical")
                {
                    // Compared exactly, so any layout string other than "RadioButtonVertical"
                    // gives the horizontal layout.
                    sbret.Append("<br/>");
                }
            }

            // Returns an empty string when the question has no sub-option rows.
            return sbret.ToString();

        }

        /// <summary>
        /// Writes a drop-down whose name and id are both "radio"+line_index. That is the same field
        /// name the radio groups use, so the receiving side reads one field name whatever the
        /// control type. When there are no rows, nothing is written at all, not even an empty
        /// select.
        /// </summary>
        public static string DropdownList_html(string testing_master_aid, string language_code, string line_index, string last_user_selected_index)
        {
            // Holds the opening select tag, the options and the closing tag, when there are rows.
            System.Text.StringBuilder sbret = new System.Text.StringBuilder();


            string sql="";
            // display_group is the line_index, so the submitted field name is the same as the one
            // the radio writer would use for this question.
            string display_group = line_index;


            // Uses the same filter as the radio and text box writers: master aid, language and
            // line_index, with no step.
            sql = @" select * from testing_master_line_question_sub 
                         where testing_master_aid=" + sql_number(testing_master_aid) + @" and language_code='" + sql_text(language_code) + @"' 
                            and line_index=" + sql_number(line_index);

            // The query text is built first and then run, so the two steps can be read apart.
            DataView dv = DBfunc.db_getDV(sql);
            if (dv.Count > 0)
            {
                dv.Sort = " line_index_sub ";
                // The opening tag is written under the same Count check as the closing tag below,
                // so the select and div are either both written or both left out.
                sbret.Append("<div class='styled-select'><select name='radio"+ display_group + "' id='radio"+ display_group + "'>");
            }

            for (int i = 0; i < dv.Count; i++)
            {
                // A DBNull line_index_sub gives an option with an empty value.
                string line_index_sub = DBfunc.DBNull_str(dv[i]["line_index_sub"], "");
                string radio_id = line_index + "_" + line_index_sub;


                // The display text is read the same way as in the radio writer. A DBNull gives an
                // empty option.
                string disaply_content_for_user = DBfunc.DBNull_str(dv[i]["disaply_content_for_user"], "");
                string if_check = "";

                // Uses the same default rule as the radio buttons. The first option is selected
                // only when there is no earlier selection.
                if (i == 0 && last_user_selected_index == "")
                {
                    // The first option in line_index_sub order is selected when there is no
                    // earlier choice. A browser shows the first option anyway, so this only makes
                    // it explicit.
                    if_check = "selected";
                }

                // The earlier selection is again a 1-based position in line_index_sub order.
                if (last_user_selected_index != "" && general.IsNumeric(last_user_selected_index))
                {
                    // For example, an earlier selection of "3" selects the third option in sorted
                    // order. A number larger than the row count leaves no option marked, and the
                    // browser then shows the first.
                    if (i + 1 == Convert.ToInt32(last_user_selected_index))
                    {
                        if_check = "selected";
                    }
                }


                // Option text is written without the newline and space conversion that labels get.
                string content = "<option value='" + line_index_sub + "' "+ if_check + ">"+ disaply_content_for_user + "</option>";

                // The options are appended one after another, with no separators between them.
                sbret.Append(content);
            }

            if (dv.Count > 0)
            {
                // This closes the tags opened above. It relies on the view still having the same
                // Count as when it was opened.
                sbret.Append("</select></div>");
            }

            // Returns an empty string when there are no rows, so the question shows only its
            // description.
            return sbret.ToString();

        }

        /// <summary>
        /// Writes one right-aligned text box per sub-option. All boxes share the name
        /// "radio"+line_index, so several boxes in one question submit several values under that
        /// one name.
        /// </summary>
        public static string Textbox_html(string testing_master_aid, string language_code, string line_index)
        {
            // Holds one input per sub-option for the question.
            System.Text.StringBuilder sbret = new System.Text.StringBuilder();

            // Uses the same sub-option filter as the other writers. The stored values are read
            // separately, per sub-option, inside the loop.
            DataView dv = DBfunc.db_getDV(@" select * from testing_master_line_question_sub 
                         where testing_master_aid=" + sql_number(testing_master_aid) + @" and language_code='" + sql_text(language_code) + @"' 
                            and line_index=" + sql_number(line_index));
            if (dv.Count > 0)
            {
                // Sorting fixes the order of the boxes, and so the order of the values the browser
                // submits under their shared name.
                dv.Sort = " line_index_sub ";
            }

            for (int i = 0; i < dv.Count; i++)
            {
                // This line_index_sub is also the key used below to find the stored value for this
                // box.
                string line_index_sub = DBfunc.DBNull_str(dv[i]["line_index_sub"], "");
                // For example, line_index "4" and line_index_sub "1" give the id radio4_1 to this
                // box.
                string radio_id = line_index + "_" + line_index_sub;
                string display_group = line_index;


                // Despite the name, this holds the text placed in the box's value attribute, not a
                // check flag. It stays empty when no stored value is found.
                string if_check = "";


                    // The stored value lookup does not filter by language. Only the first matching
                    // row is used.
                    string sql=@" select *
 from testing_master_line_question_subsub_secgvalue 
                         where testing_master_aid=" + sql_number(testing_master_aid) + @" and line_index=" + sql_number(line_index) + @" 
                            and line_index_sub=" + sql_number(line_index_sub);

            // This query runs once per sub-option, so a question with three boxes makes four
            // database calls in all.
            DataView dv_post = DBfunc.db_getDV(sql);
            // With no matching row, the box keeps the empty value set above.
            if (dv_post.Count > 0)
            {
                // When there is no stored row, the box is left empty. When the row exists but the
                // value is DBNull, the box shows "0".
                if_check = DBfunc.DBNull_str(dv_post[0]["secg_function_parameter_value"], "0");
            }
            // The value sits between single quotes, and the box is fixed at 50px wide with
            // right-aligned text.
            string content = "<input type='text'  id='radio" + radio_id + "' name='radio" + display_group + "' value='" + if_check + "' style='width:50px;text-align:right;'/>";

                // Each box is appended with no line break, so several boxes sit side by side.
                sbret.Append(content);

            }

            // Returns an empty string when the question has no sub-option rows.
            return sbret.ToString();

        }

        /// <summary>
        /// Writes one hidden field per sub-option, each carrying its line_index_sub under the
        /// shared name "radio"+line_index.
        /// </summary>
        public static string HiddenValue_html(string testing_master_aid, string language_code, string line_index)
        {
            // Holds the hidden inputs for one question.
            System.Text.StringBuilder sbret = new System.Text.StringBuilder();

            // Uses the same sub-option filter as the visible controls, so a hidden question posts
            // one value per row that a visible control would have shown.
            DataView dv = DBfunc.db_getDV(@" select * from testing_master_line_question_sub 
                         where testing_master_aid=" + sql_number(testing_master_aid) + @" and language_code='" + sql_text(language_code) + @"' 
                            and line_index=" + sql_number(line_index));
            if (dv.Count > 0)
            {
                // Sorting fixes the order in which the hidden values are submitted.
                dv.Sort = " line_index_sub ";
            }

            for (int i = 0; i < dv.Count; i++)
            {
                // A DBNull line_index_sub gives a hidden field with an empty value.
                string line_index_sub = DBfunc.DBNull_str(dv[i]["line_index_sub"], "");
                string radio_id = line_index + "_" + line_index_sub;
                string display_group = line_index;

                // Nothing is shown, so only the submitted value of each field matters, and that
                // value is the line_index_sub.
                string content = "<input type='hidden' id='radio" + radio_id + "' name='radio" + display_group + "' value='" + line_index_sub + "'/>";

                sbret.Append(content);

            }

            // Returns an empty string when there are no sub-option rows.
            return sbret.ToString();

        }

        /// <summary>
        /// Builds the procedure page. The two hidden fields are written first, but both "No
        /// Documents" returns drop them, so only the message is returned.
        /// </summary>
        public static string stanard_procudure(string testing_master_aid)
        {
            // Holds the hidden fields, the questions and any fixed block for the procedure page.
            System.Text.StringBuilder sbret = new System.Text.StringBuilder();

            // One language code is used both for the testing_master lookup and for the question
            // queries built below.
            string language_code = general.get_current_language_code_for_db();

            // The aid is HTML-encoded here, but it is passed to the question queries without that
            // encoding, because those queries run it through sql_number instead.
            sbret.Append("<input type='hidden' name='testing_master_aid' value='" + html_text(testing_master_aid) + "'>");
            // The action type is a fixed value, so the procedure page always posts
            // "WindowOpenTesting".
            sbret.Append("<input type='hidden' name='actiontype' value='WindowOpenTesting'>");

            // The testing_master lookup uses the server's current aid and header code. The
            // question HTML is built from the testing_master_aid argument instead.
            string param_testing_master_aid = HttpServer.testing_master_aid;
            // Both values are read from HttpServer's static members at the moment of the call, so
            // the page reflects whatever HttpServer holds then.
            string param_Current_testing_header_Code = HttpServer.Current_testing_header_Code;

            // An empty current header code stops the page before any database query runs.
            if (param_Current_testing_header_Code == "")
            {
                return "No Documents Were Found!<br/>";
            }

            // The header code is quoted with sql_text, and the aid passes through sql_number. A
            // non-numeric server aid therefore matches no row and leads to the "No Documents"
            // return.
            DataView dv = DBfunc.db_getDV(@" select * from testing_master 
                                                where aid="+ sql_number(param_testing_master_aid) + @" and language_code='"+ sql_text(language_code) + @"' 
                                                    and testing_header_code='"+ sql_text(param_Current_testing_header_Code) + @"' 
                    ");

            // Only the first row is consulted. Any further rows matching the same aid, language
            // and header code are ignored.
            if (dv.Count>0)
            {
                // Form types "1" and "3" both get the database questions for step "0".
                if (DBfunc.DBNull_str(dv[0]["windows_form_type_aid"], "") == "1")
                {
                    // Step "0" is passed as text and becomes the number 0 through sql_number
                    // inside the question builder.
                    sbret.Append(HtmlInputFormValue.standard_form_db_get_question_html(testing_master_aid, language_code, "0"));
                }
                if (DBfunc.DBNull_str(dv[0]["windows_form_type_aid"], "") == "3")
                {
                    sbret.Append(HtmlInputFormValue.standard_form_db_get_question_html(testing_master_aid, language_code, "0"));
                }
                // Every form type except "1" also gets the fixed block for aid "3" or "4". Type
                // "3" therefore shows the database questions followed by the fixed block. Other
                // aids add nothing here.
                if (DBfunc.DBNull_str(dv[0]["windows_form_type_aid"], "") != "1")
                {
                    // The switch uses the argument, not the server aid used in the lookup. Its
                    // cases compare text exactly, so " 3" or a null aid matches neither case.
                    switch (testing_master_aid)
                    {
                        case "3":
 
                            // Fixed Chinese text, written whatever language_code is.
                            sbret.Append("心率由80 bpm改变至120 bpm的响应时间");
                            sbret.Append("<br/>");
                            // The first radio carries checked, so the group posts 80_TO_120BPM
                            // under the name BPM_range_type unless the user picks the other
                            // option.
                            sbret.Append("<input type='radio' id='BPM_range_type1' name='BPM_range_type' value='80_TO_120BPM' checked/><label for='BPM_range_type1'>心率由80 bpm改变至120 bpm的响应时间</label> ");
                            sbret.Append("<br/>");
                            // The second option shares the name BPM_range_type, so the browser
                            // allows only one of the two to be chosen.
                            sbret.Append("<input type='radio' id='BPM_range_type2' name='BPM_range_type' value='80_TO_40BPM' /><label for='BPM_range_type2'>心率由80 bpm改变至40 bpm的响应时间</label> ");

                            break;
                        case "4":
                            // A fixed hidden value, so LEAD_E_Type is always posted as LA for this
                            // block.
                            sbret.Append("<input type='hidden' name='LEAD_E_Type' value='LA'>");
                            sbret.Append("设置监护仪的报警上限最接近於100bpm，报警下限最接近於60bpm");
                            sbret.Append("<br/>");
                            sbret.Append("请选择特殊波形:");
                            sbret.Append("<br/>");
                            // All six radios share the name specialwaveform, and the first is
                            // checked. The posted value is the full option text, spaces and
                            // slashes included.
                            sbret.Append("<input type='radio' id='specialwaveform1' name='specialwaveform' value='AAMI 4A - IEC B1' checked/><label for='specialwaveform1'>AAMI 4A - IEC B1</label> ");
                            sbret.Append("<br/>");
                            sbret.Append("<input type='radio' id='specialwaveform2' name='specialwaveform' value='AAMI 4A - IEC B1 x2' /><label for='specialwaveform2'>AAMI 4A - IEC B1 x2</label> ");
                            sbret.Append("<br/>");
                            sbret.Append("<input type='radio' id='specialwaveform3' name='specialwaveform' value='AAMI 4A - IEC B1 /2' /><label for='specialwaveform3'>AAMI 4A - IEC B1 /2</label> ");
                            sbret.Append("<br/>");
                            sbret.Append("<input type='radio' id='specialwaveform4' name='specialwaveform' value='AAMI 4B - IEC B2' /><label for='specialwaveform4'>AAMI 4B - IEC B2</label> ");
                            sbret.Append("<br/>");
                            sbret.Append("<input type='radio' id='specialwaveform5' name='specialwaveform' value='AAMI 4B - IEC B2 x2' /><label for='specialwaveform5'>AAMI 4B - IEC B2 x2</label> ");
                            sbret.Append("<br/>");
                            sbret.Append("<input type='radio' id='specialwaveform6' name='specialwaveform' value='AAMI 4B - IEC B2 /2' /><label for='specialwaveform6'>AAMI 4B - IEC B2 /2</label> ");
                            sbret.Append("<br/>");
                            // The break after the last option keeps whatever follows on its own
                            // line.
                            break;
                    }
                }
            }
            else
            {
                // No testing_master row matched, so the hidden fields written above are discarded
                // along with the rest of the builder.
                return "No Documents Were Found!<br/>";
            }

            


            // For form type "1", the result is the hidden fields and questions. For other types,
            // it is the hidden fields plus any fixed block for aid "3" or "4".
            return sbret.ToString();

        }



        /// <summary>
        /// Defines change_color, which sets a pink background on even seconds and clears it on odd
        /// ones. When it is called every 1000 ms, the element blinks about once per second.
        /// </summary>
        public static string js_string_timer()
        {
            // Holds the script block for the blink function.
            System.Text.StringBuilder sbret = new System.Text.StringBuilder();

            sbret.Append("<script>\n");
            sbret.Append("function change_color(ElementById){\n");
            // The date is read on every call, so the colour follows the clock and not a counter
            // kept by the page.
            sbret.Append("var d = new Date();\n");
            // getSeconds returns 0 to 59.
            sbret.Append("var n = d.getSeconds();\n");
            // For example, at second 14 the element turns pink, and at second 15 the colour is
            // cleared. Every blinking label reads the same clock, so they all change in step.
            sbret.Append("if ((n % 2) == 0)   \n");
            // No newline follows this block. The else that comes next still parses, because
            // JavaScript does not need one there.
            sbret.Append("{document.getElementById(ElementById).style.backgroundColor = 'pink'}");
            sbret.Append("else\n");
            // Setting the background to an empty string removes the inline colour, so the element
            // falls back to its stylesheet background.
            sbret.Append("{document.getElementById(ElementById).style.backgroundColor = ''}");
            sbret.Append("}\n");
            // The closing tag ends the block, so the function is defined as soon as the browser
            // reaches this point in the page.
            sbret.Append("</script> \n");

            // The script has no browser-side dependencies beyond document.getElementById on the id
            // it is given.
            return sbret.ToString();

        }


        /// <summary>
        /// Lists each simulator setting that is not empty, as a hidden radio plus a label.
        /// int_display_group goes up only when a setting is written. Ids therefore run labelid0,
        /// labelid1, … in the order written, and each blink script points at the label just
        /// written. For example, if only Amplitude and T_wave are set, they get labelid0 and
        /// labelid1.
        /// </summary>
        public static string stanard_result(string testing_master_aid)
        {
            // Holds the script, hidden fields, heading and one labelled entry per non-empty
            // setting.
            System.Text.StringBuilder sbret = new System.Text.StringBuilder();

            // One language code is used for the heading, every name and unit lookup, and the two
            // text converters.
            string language_code = general.get_current_language_code_for_db();
            // The change_color script is written before any of the setInterval scripts below that
            // call it.
            sbret.Append(js_string_timer());

            // The aid is HTML-encoded so a quote in it cannot end the value attribute.
            sbret.Append("<input type='hidden' name='testing_master_aid' value='" + html_text(testing_master_aid) + "'>");
            sbret.Append("<input type='hidden' name='actiontype' value='WindowOpenTesting'>");

            sbret.Append("<br/>");

            string param_01 = "";
            // Any language code other than zh-TW or zh-CN falls back to English.
            switch (language_code)
            {
                case "zh-TW":
                    param_01 = "參數設定";
                    break;
                case "zh-CN":
                    param_01 = "参数设定";
                    break;
                default:
                    param_01 = "Parameter Setting";
                    break;
            }

            // The heading is chosen from three fixed strings and written in bold black, inside
            // square brackets.
            sbret.Append("&nbsp;&nbsp;<font color='#000000'><b>[" + param_01 + "]</b></font>");
            sbret.Append("<br/><br/>");

            // Reassigned before each setting. It serves both as the hidden radio's name and as the
            // lookup key for the name and unit.
            string secg_function_parameter_code = "";
            // Counts only the settings that were written, so ids have no gaps when settings are
            // skipped.
            int int_display_group = 0;

            // An empty string means the setting is not shown. Each shown setting runs two lookup
            // queries, one for its name and one for its unit.
            string MAIN_OUTPUT_SELECT = HttpServer.MAIN_OUTPUT_SELECT;

            // Only the empty string is tested here, so any other value, however short, produces an
            // entry.
            if (MAIN_OUTPUT_SELECT != "")
            {
                // The same code is used for the name lookup, the unit lookup and the input's name
                // attribute.
                secg_function_parameter_code = "MAIN_OUTPUT_SELECT";


                // The raw output code is turned into display text before encoding, so codes it
                // does not recognise are shown as they are.
                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "' for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + html_text(HtmlInputFormValue.convert_MAIN_OUTPUT_SELECT_to_language(MAIN_OUTPUT_SELECT, language_code)) + "  " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>");

                // A setting blinks only when its _if_Blink flag is exactly "1".
                if (HttpServer.MAIN_OUTPUT_SELECT_if_Blink == "1")
                {
                    // Each blinking setting writes its own script with its own timer, so with
                    // three blinking settings three intervals run side by side.
                    sbret.Append("<script>");

                    // The id in the call is built from the same counter value as the label just
                    // written, so the timer always targets its own label.
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    // The interval is never cleared in this markup, so the label keeps blinking
                    // for as long as the page is open.
                    sbret.Append("</script>");
                }

                // The counter moves on only after both the label and any script have used the
                // current value.
                int_display_group = int_display_group + 1;
            }



            // Read once into a local, so the test and the text below both use the same value.
            string specialwaveform = HttpServer.specialwaveform;

            if (specialwaveform != "")
            {
                // Here the lookup key matches the HttpServer member name exactly.
                secg_function_parameter_code = "specialwaveform";

                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "' for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + html_text(specialwaveform) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");
                // Any flag value other than "1", including an empty one, leaves the label still.
                if (HttpServer.specialwaveform_if_Blink == "1")
                {
                    sbret.Append("<script>");

                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }
                // This increment matters even for non-blinking settings, because later ids and
                // scripts depend on the count.
                int_display_group = int_display_group + 1;
            }

// ---------------------


            string LEAD_E_Type = HttpServer.LEAD_E_Type;
            

            // Only the empty string skips this setting. The fixed hidden value LA posted from the
            // procedure page is one value that passes this test.
            if (LEAD_E_Type != "")
            {
                // The lookup key here is "LEAD_E", not the field name LEAD_E_Type. The name and
                // unit rows must be stored under "LEAD_E".
                secg_function_parameter_code = "LEAD_E";

                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "' for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b>" + html_text(LEAD_E_Type) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label> ");

                // The blink flag is read from HttpServer under the field name
                // LEAD_E_Type_if_Blink, even though the lookup key is LEAD_E.
                if (HttpServer.LEAD_E_Type_if_Blink == "1")
                {
                    sbret.Append("<script>");

                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------


            // ---------------------

            string Amplitude = HttpServer.Amplitude;

            if (Amplitude != "")
            {
                // The lookup key is "Parameters_Amplitude", not the member name Amplitude. The
                // name and unit rows must be stored under this key.
                secg_function_parameter_code = "Parameters_Amplitude";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + html_text(Amplitude) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label> ");

                // The flag is compared as text, so "1" blinks while "true" or " 1" does not.
                if (HttpServer.Amplitude_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------

            // ---------------------

            string FrequencyHz = HttpServer.FrequencyHz;

            if (FrequencyHz != "")
            {
                // The key is "Parameters_Frequency_Hz", while the value comes from FrequencyHz.
                // This setting and the next are separate entries, each shown when non-empty.
                secg_function_parameter_code = "Parameters_Frequency_Hz";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label  id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + html_text(FrequencyHz) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");
                if (HttpServer.FrequencyHz_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }
                int_display_group = int_display_group + 1;
            }


            // ---------------------

            // ---------------------

            string FrequencyBMP = HttpServer.FrequencyBMP;

            if (FrequencyBMP != "")
            {
                // The key is "Parameters_Frequency_BMP", with the value taken from FrequencyBMP.
                secg_function_parameter_code = "Parameters_Frequency_BMP";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label  id='labelid" + int_display_group.ToString() + "' for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + html_text(FrequencyBMP) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");

                if (HttpServer.FrequencyBMP_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------
            // ---------------------

            string T_wave = HttpServer.T_wave;

            if (T_wave != "")
            {
                // Here the key is the same as the member name.
                secg_function_parameter_code = "T_wave";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "' for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + html_text(T_wave) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");
                if (HttpServer.T_wave_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------
            // ---------------------

            string QRS_Duration = HttpServer.QRS_Duration;

            if (QRS_Duration != "")
            {
                // The value is written as stored, HTML-encoded, followed by a space and the unit
                // from the lookup.
                secg_function_parameter_code = "QRS_Duration";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "' for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + html_text(QRS_Duration) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");
                if (HttpServer.QRS_Duration_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------
            // ---------------------

            string PacingAmplitude = HttpServer.PacingAmplitude;

            if (PacingAmplitude != "")
            {
                // Entries appear in the fixed order of these blocks, not in the order the settings
                // were changed.
                secg_function_parameter_code = "PacingAmplitude";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + html_text(PacingAmplitude) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");

                if (HttpServer.PacingAmplitude_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------
            // ---------------------

            string PacingDuration = HttpServer.PacingDuration;

            if (PacingDuration != "")
            {
                // An unset duration should be an empty string here. Any other text, such as "0",
                // shows an entry.
                secg_function_parameter_code = "PacingDuration";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + html_text(PacingDuration) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");

                if (HttpServer.PacingDuration_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------
            // ---------------------

            string PulseWidth_ms = HttpServer.PulseWidth_ms;

            if (PulseWidth_ms != "")
            {
                // The unit comes from the lookup table and is not taken from the name of the
                // member.
                secg_function_parameter_code = "PulseWidth_ms";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label  id='labelid" + int_display_group.ToString() + "'   for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + html_text(PulseWidth_ms) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");

                if (HttpServer.PulseWidth_ms_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------
            string bBaseline1VCheck = HttpServer.bBaseline1VCheck;
            

            // This is the first check-type setting, so its value is shown as translated text
            // instead of the raw text.
            if (bBaseline1VCheck != "")
            {
                secg_function_parameter_code = "bBaseline1VCheck";


                // Check-type settings go through convert_bool_to_check_language. Any value other
                // than "1" or "0" shows as blank text.
                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "' for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + HtmlInputFormValue.convert_bool_to_check_language(bBaseline1VCheck, language_code) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label> ");
                // Blink works the same way for check-type settings as for numeric ones.
                if (HttpServer.bBaseline1VCheck_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }
                int_display_group = int_display_group + 1;
            }

            // ---------------------
            string bNoise100uVCheck = HttpServer.bNoise100uVCheck;


            if (bNoise100uVCheck != "")
            {
                secg_function_parameter_code = "bNoise100uVCheck";


                // The converter returns only fixed strings or an empty string, and its result is
                // written without html_text.
                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b>" + HtmlInputFormValue.convert_bool_to_check_language(bNoise100uVCheck, language_code) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");

                if (HttpServer.bNoise100uVCheck_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }

            // ---------------------
            string dMainsNoiseAmp = HttpServer.dMainsNoiseAmp;


            // A numeric setting again, so the raw value is HTML-encoded as written.
            if (dMainsNoiseAmp != "")
            {
                secg_function_parameter_code = "dMainsNoiseAmp";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b>" + html_text(dMainsNoiseAmp) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");

                if (HttpServer.dMainsNoiseAmp_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }

            // ---------------------
            string BaselineSetting50Hz60Hz80Hz100Hz = HttpServer.BaselineSetting50Hz60Hz80Hz100Hz;


            // The value is shown as stored. The setting's name does not limit what text can appear
            // here.
            if (BaselineSetting50Hz60Hz80Hz100Hz != "")
            {
                secg_function_parameter_code = "BaselineSetting50Hz60Hz80Hz100Hz";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b>" + html_text(BaselineSetting50Hz60Hz80Hz100Hz) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");

                if (HttpServer.BaselineSetting50Hz60Hz80Hz100Hz_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------

            string AAMIDriftTest_Checked = HttpServer.AAMIDriftTest_Checked;


            // "0" shows as the unchecked text, not as a missing entry, because only the empty
            // string skips the block.
            if (AAMIDriftTest_Checked != "")
            {
                secg_function_parameter_code = "AAMIDriftTest_Checked";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b>" + HtmlInputFormValue.convert_bool_to_check_language(AAMIDriftTest_Checked, language_code) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + "  </b></font></label>  ");

                if (HttpServer.AAMIDriftTest_Checked_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }

            // ---------------------

            string DCVariable_Checked = HttpServer.DCVariable_Checked;

            // A check-type setting, shown through convert_bool_to_check_language.
            if (DCVariable_Checked != "")
            {
                secg_function_parameter_code = "DCVariable_Checked";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] :</b> <font color='#4169E1'><b>" + HtmlInputFormValue.convert_bool_to_check_language(DCVariable_Checked, language_code) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");
                if (HttpServer.DCVariable_Checked_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }
                int_display_group = int_display_group + 1;
            }

            // ---------------------
            string DCCommon_Checked = HttpServer.DCCommon_Checked;

            // A check-type setting. A value such as "yes" shows an entry with blank value text and
            // only the unit after it.
            if (DCCommon_Checked != "")
            {
                secg_function_parameter_code = "DCCommon_Checked";

                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b>" + HtmlInputFormValue.convert_bool_to_check_language(DCCommon_Checked, language_code) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label> ");
                if (HttpServer.DCCommon_Checked_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }
                int_display_group = int_display_group + 1;
            }

            // ---------------------

            string DCSetting_Value = HttpServer.DCSetting_Value;


            // A numeric setting, shown HTML-encoded.
            if (DCSetting_Value != "")
            {
                secg_function_parameter_code = "DCSetting_Value";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] :</b> <font color='#4169E1'><b>" + html_text(DCSetting_Value) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");
                if (HttpServer.DCSetting_Value_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------
            string bInputImpedance_Checked = HttpServer.bInputImpedance_Checked;

            // A check-type setting, shown as translated text.
            if (bInputImpedance_Checked != "")
            {
                secg_function_parameter_code = "bInputImpedance_Checked";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b>" + HtmlInputFormValue.convert_bool_to_check_language(bInputImpedance_Checked, language_code) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label> ");
                if (HttpServer.bInputImpedance_Checked_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }
                int_display_group = int_display_group + 1;
            }

            // ---------------------
            string bScanEnable = HttpServer.bScanEnable;

            // A check-type setting, shown as translated text.
            if (bScanEnable != "")
            {
                secg_function_parameter_code = "bScanEnable";

                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b>" + HtmlInputFormValue.convert_bool_to_check_language(bScanEnable, language_code) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label> ");
                if (HttpServer.bScanEnable_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }
                int_display_group = int_display_group + 1;
            }

            // ---------------------

            string dStartFreq = HttpServer.dStartFreq;

            // This setting and the next two are numeric, so each is shown as encoded raw text with
            // its unit.
            if (dStartFreq != "")
            {
                secg_function_parameter_code = "dStartFreq";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] :</b> <font color='#4169E1'><b>" + html_text(dStartFreq) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");

                if (HttpServer.dStartFreq_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }

            // ---------------------

            string dStopFreq = HttpServer.dStopFreq;

            // Each setting here is tested on its own, so a stop value can show even when no start
            // value is set.
            if (dStopFreq != "")
            {
                secg_function_parameter_code = "dStopFreq";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] :</b> <font color='#4169E1'><b>" + html_text(dStopFreq) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");
                if (HttpServer.dStopFreq_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }
                int_display_group = int_display_group + 1;
            }


            // ---------------------
            string dDuration = HttpServer.dDuration;

            // A numeric setting, shown HTML-encoded.
            if (dDuration != "")
            {
                secg_function_parameter_code = "dDuration";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] :</b> <font color='#4169E1'><b>" + html_text(dDuration) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");

                if (HttpServer.dDuration_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------

            string Linearity_and_Dynamic_Range_Test_Checked = HttpServer.Linearity_and_Dynamic_Range_Test_Checked;

            // A check-type setting. The amplitude and frequency entries that follow are tested on
            // their own and do not depend on this flag.
            if (Linearity_and_Dynamic_Range_Test_Checked != "")
            {
                secg_function_parameter_code = "Linearity_and_Dynamic_Range_Test_Checked";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "' for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] : </b> <font color='#4169E1'><b> " + HtmlInputFormValue.convert_bool_to_check_language(Linearity_and_Dynamic_Range_Test_Checked, language_code) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label> ");
                if (HttpServer.Linearity_and_Dynamic_Range_Test_Checked_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }
                int_display_group = int_display_group + 1;
            }

            // ---------------------


            string Linearity_and_Dynamic_Range_Test_Amplitude = HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude;

            // A numeric setting, shown HTML-encoded.
            if (Linearity_and_Dynamic_Range_Test_Amplitude != "")
            {
                secg_function_parameter_code = "Linearity_and_Dynamic_Range_Test_Amplitude";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] :</b> <font color='#4169E1'><b>" + html_text(Linearity_and_Dynamic_Range_Test_Amplitude) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");

                if (HttpServer.Linearity_and_Dynamic_Range_Test_Amplitude_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }


            // ---------------------

            string Linearity_and_Dynamic_Range_Test_Frequency = HttpServer.Linearity_and_Dynamic_Range_Test_Frequency;

            // The last setting. The counter after it is not used further.
            if (Linearity_and_Dynamic_Range_Test_Frequency != "")
            {
                secg_function_parameter_code = "Linearity_and_Dynamic_Range_Test_Frequency";


                sbret.Append("<input style='display:none' type='radio' id='radio" + int_display_group.ToString() + "' name='" + secg_function_parameter_code + "' value='0'/><label id='labelid" + int_display_group.ToString() + "'  for='radio" + int_display_group.ToString() + "' style='width:330px;'><b>[" + HtmlInputFormValue.get_display_parameter_name_result_language(secg_function_parameter_code, language_code) + "] :</b> <font color='#4169E1'><b>" + html_text(Linearity_and_Dynamic_Range_Test_Frequency) + " " + HtmlInputFormValue.get_display_parameter_unit_result_language(secg_function_parameter_code, language_code) + " </b></font></label>  ");

                if (HttpServer.Linearity_and_Dynamic_Range_Test_Frequency_if_Blink == "1")
                {
                    sbret.Append("<script>");
                    sbret.Append("setInterval(function(){change_color('labelid" + int_display_group.ToString() + "')},1000);");
                    sbret.Append("</script>");
                }

                int_display_group = int_display_group + 1;
            }

            // ---------------------

            sbret.Append("<br/><br/>");

            // With every setting empty, the result is the script, the hidden fields and the
            // heading, followed by two breaks.
            return sbret.ToString();

        }

        /// <summary>
        /// Returns the display name for a parameter code in one language. When no row exists, it
        /// returns an empty string, so the label shows "[] :".
        /// </summary>
        public static string get_display_parameter_name_result_language (string secg_function_parameter_code,string language_code)
        {
            // The code and language are quoted with sql_text. If several rows match, only the
            // first in the view's order is used.
            DataView dv = DBfunc.db_getDV(@" select * from secg_function_parameter_code_language  
                                                            where secg_function_parameter_code='"+ sql_text(secg_function_parameter_code) + @"' 
                                                                and language_code='"+ sql_text(language_code) + @"' 
                    ");

            // A missing row returns early, so the column is never read from an empty view.
            if (dv.Count <= 0)
            {
                return "";
            }
            // A row whose name column is DBNull also gives an empty string, the same as a missing
            // row.
            return DBfunc.DBNull_str(dv[0]["secg_function_parameter_name_text"], "");
        }

        /// <summary>
        /// Uses the same lookup as the name, but returns the unit text. When there is no row, or
        /// the value is DBNull, it returns an empty string.
        /// </summary>
        public static string get_display_parameter_unit_result_language(string secg_function_parameter_code, string language_code)
        {
            // This runs the same query as the name lookup again, so each shown setting makes two
            // database calls.
            DataView dv = DBfunc.db_getDV(@" select * from secg_function_parameter_code_language  
                                                            where secg_function_parameter_code='" + sql_text(secg_function_parameter_code) + @"' 
                                                                and language_code='" + sql_text(language_code) + @"' 
                    ");

            // A missing row gives an empty unit, so the label ends with the value alone.
            if (dv.Count <= 0)
            {
                return "";
            }
            // Reads the unit column from the first matching row.
            return DBfunc.DBNull_str(dv[0]["secg_function_parameter_unit_text"], "");
        }


        /// <summary>
        /// Maps an output code to display text. The Chinese names are the same for both scripts
        /// except the pulse kinds. In English, the underscores are replaced with spaces only for
        /// the two pulse codes. Unknown codes, including null, are returned unchanged.
        /// </summary>
        public static string convert_MAIN_OUTPUT_SELECT_to_language(string MAIN_OUTPUT_SELECT, string language)
        {
            // The comparisons are exact and case-sensitive, so "sine" or " SINE" falls through to
            // the final else and is shown unchanged.
            if (MAIN_OUTPUT_SELECT == "OFF")
            {
                // Any language other than zh-TW or zh-CN falls to default and gets the English
                // text.
                switch (language)
                {
                    case "zh-TW":
                        return "關";
                    case "zh-CN":
                        return "关";
                    default:
                        return "OFF";
                }
            }
            else if (MAIN_OUTPUT_SELECT == "SINE")
            {
                switch (language)
                {
                    case "zh-TW":
                        return "正弦波";
                    case "zh-CN":
                        return "正弦波";
                    default:
                        return "SINE";
                }
            }
            else if (MAIN_OUTPUT_SELECT == "TRIANGLE")
            {
                switch (language)
                {
                    case "zh-TW":
                        return "三角波";
                    case "zh-CN":
                        return "三角波";
                    default:
                        return "TRIANGLE";
                }
            }
            else if (MAIN_OUTPUT_SELECT == "SQUARE")
            {
                switch (language)
                {
                    case "zh-TW":
                        return "方波";
                    case "zh-CN":
                        return "方波";
                    default:
                        return "SQUARE";
                }
            }
            else if (MAIN_OUTPUT_SELECT == "RECTANGLE_PULSE")
            {
                switch (language)
                {
                    case "zh-TW":
                        return "矩形脈沖";
                    case "zh-CN":
                        return "矩形脉冲";
                    default:
                        // The English text swaps the underscore for a space. The code matched
                        // above keeps its underscore.
                        return "RECTANGLE PULSE";

                }
            }
            else if (MAIN_OUTPUT_SELECT == "TRIANGLE_PULSE")
            {
                switch (language)
                {
                    case "zh-TW":
                        return "三角脈沖";
                    case "zh-CN":
                        return "三角脉冲";
                    default:
                        return "TRIANGLE PULSE";

                }
            }
            else if (MAIN_OUTPUT_SELECT == "EXPONENTIAL")
            {
                // The code is compared exactly as "EXPONENTIAL", and its English text is the code
                // itself.
                switch (language)
                {
                    case "zh-TW":
                        return "指數脈沖";
                    case "zh-CN":
                        return "指数脉冲";
                    default:
                        return "EXPONENTIAL";
                }
            }
            else
            {
                // No translation applies, so the caller's html_text is the only processing this
                // value gets before it is shown.
                return MAIN_OUTPUT_SELECT;
            }
        }

        /// <summary>
        /// Only "1" and "0" are translated. Every other value, including an empty one, gives an
        /// empty string.
        /// </summary>
        public static string convert_bool_to_check_language(string check_str, string language)
        {
            // Only the exact text "1" counts as checked. "true", "01" and " 1" all fall to the
            // final else.
            if (check_str=="1")
            {
                switch (language)
                {
                    case "zh-TW":
                        return "選擇";
                    case "zh-CN":
                        return "选择";
                    default:
                        return "Checked";
                }
            }
            else if (check_str == "0")
            {
                // Any language other than zh-TW or zh-CN gets the English wording, the same
                // fallback as the checked case.
                switch (language)
                {
                    case "zh-TW":
                        return "取消選擇";
                    case "zh-CN":
                        return "取消选择";
                    default:
                        return "UnChecked";
                }
            }
            else
            {
                // The result is empty, so the label shows only the unit text after the name.
                return "";
            }
        }
    }

}
