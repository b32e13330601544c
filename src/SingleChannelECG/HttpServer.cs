/*
 * Serves browser pages on localhost that drive a stored test definition, and writes the user's
 * answers back to the database. Start begins an HttpListener and a dedicated thread running
 * HandleRequests, which keeps one asynchronous accept pending at a time, while ListenerCallback
 * handles each accepted request under a semaphore that caps concurrent handlers at maxThreads.
 * Each request copies a few query values into public static fields shared by all requests, saves
 * any "radio<line_index>" answers through database updates, then fills an HTML template and writes
 * it back. Stop uses the _stop, _idle and _busy handles to end the accept loop and wait for
 * in-flight handlers before closing the listener.
 */
using System.Windows.Forms;
using System.Net;
using System.Threading;
using eJetMicro2CSharp;
using System.IO;
using System.Data;
using System;


namespace SingleChannelECG
{
    /// <summary>
    /// Of the static fields below, ListenerCallback writes only DisplayType, testing_master_aid,
    /// actiontype, specialwaveform and BPM_range_type; every other field is neither read nor
    /// written in this class.
    /// </summary>
    class HttpServer : IDisposable
    {
        /// <summary>
        /// An empty value selects submit.htm and the procedure form; any other value selects
        /// result.htm. Because it is static, a request that omits the parameter reuses whatever the
        /// previous request set.
        /// </summary>
        public static string DisplayType = "";
        /// <summary>
        /// Replaced only when the query value passes general.IsNumeric, so the SQL built from it
        /// sees either the initial empty string or a number such as 12 or +1.5; an invalid value
        /// silently keeps the previous one.
        /// </summary>
        public static string testing_master_aid = "";
        public static string actiontype = "";


        //3
        public static string MAIN_OUTPUT_SELECT = "";
        public static string MAIN_OUTPUT_SELECT_if_Blink = "";


        public static string T_wave = "";
        public static string T_wave_if_Blink = "";
        public static string Amplitude = "";
        public static string Amplitude_if_Blink = "";

        //2                    
        public static string FrequencyHz = "";
        public static string FrequencyHz_if_Blink = "";


        public static string FrequencyBMP = "";
        public static string FrequencyBMP_if_Blink = "";

        public static string QRS_Duration = "";
        public static string QRS_Duration_if_Blink = "";

        public static string LEAD_E_Type = "";
        public static string LEAD_E_Type_if_Blink = "";


        public static string specialwaveform = "";
        public static string specialwaveform_if_Blink = "";



        //5
        public static string PacingAmplitude = "";
        public static string PacingAmplitude_if_Blink = "";

        //6
        public static string PacingDuration = "";
        public static string PacingDuration_if_Blink = "";

        public static string BPM_range_type = "";



        //7
        public static string PulseWidth_ms = "";
        public static string PulseWidth_ms_if_Blink = "";

        //8
        public static string bBaseline1VCheck = "";
        public static string bNoise100uVCheck = "";
        public static string dMainsNoiseAmp = "";
        public static string BaselineSetting50Hz60Hz80Hz100Hz = "";

        public static string bBaseline1VCheck_if_Blink = "";
        public static string bNoise100uVCheck_if_Blink = "";
        public static string dMainsNoiseAmp_if_Blink = "";
        public static string BaselineSetting50Hz60Hz80Hz100Hz_if_Blink = "";

        //9                  
        public static string Linearity_and_Dynamic_Range_Test_Checked = "";
        public static string Linearity_and_Dynamic_Range_Test_Amplitude = "";
        public static string Linearity_and_Dynamic_Range_Test_Frequency = "";

        public static string Linearity_and_Dynamic_Range_Test_Checked_if_Blink = "";
        public static string Linearity_and_Dynamic_Range_Test_Amplitude_if_Blink = "";
        public static string Linearity_and_Dynamic_Range_Test_Frequency_if_Blink = "";

        //10
        public static string AAMIDriftTest_Checked = "";

        public static string AAMIDriftTest_Checked_if_Blink = "";

        //11 
        public static string DCVariable_Checked = "";
        public static string DCCommon_Checked = "";
        public static string DCSetting_Value = "";
        public static string bInputImpedance_Checked = "";

        public static string DCVariable_Checked_if_Blink = "";
        public static string DCCommon_Checked_if_Blink = "";
        public static string DCSetting_Value_if_Blink = "";
        public static string bInputImpedance_Checked_if_Blink = "";



        //12                  
        public static string bScanEnable = "";
        public static string dStartFreq = "";
        public static string dStopFreq = "";
        public static string dDuration = "";

        public static string bScanEnable_if_Blink = "";
        public static string dStartFreq_if_Blink = "";
        public static string dStopFreq_if_Blink = "";
        public static string dDuration_if_Blink = "";



        /// <summary>
        /// Starts with 100 entries, each an empty string, so indexes 0 to 99 can be read or
        /// assigned without adding first.
        /// </summary>
        public static System.Collections.ArrayList SelfDefineParameter = System.Collections.ArrayList.Repeat("", 100);

        public static string ResetGlobalRunningTime = "";
        public static string GoToProcedure = "";


        public static string Current_testing_header_Code = "";


        public static string CountUpTimerAndClickToGoProcedure_if_show = "";
        public static string CountUpTimerAndClickToGoProcedure_go_to_procedure = "";








        public static System.Collections.ArrayList LastSelectParameter = new System.Collections.ArrayList();
        public static int LastSelectParameterAddress = 0;

        /// <summary>
        /// Equals the semaphore's capacity, letting the finally block and Stop tell when every slot
        /// is free again.
        /// </summary>
        readonly int _maxThreads;
        readonly HttpListener _listener;
        readonly Thread _listenerThread;
        /// <summary>
        /// _stop is set once by Stop and polled by both the accept loop and each handler; _idle is
        /// set by whichever handler releases the last occupied slot.
        /// </summary>
        readonly ManualResetEvent _stop, _idle;
        readonly Semaphore _busy;

        /// <summary>
        /// Nothing runs yet; the listener thread is created unstarted, and because a Thread can be
        /// started only once, a second Start on the same instance throws ThreadStateException,
        /// which its catch does not handle.
        /// </summary>
        public HttpServer(int maxThreads)
        {
            // create the ManualResetEvent objects
            _stop = new ManualResetEvent(false);
            _idle = new ManualResetEvent(false);

            // create the Semaphore
            _busy = new Semaphore(maxThreads, maxThreads);

            _maxThreads = maxThreads;
            _listener = new HttpListener();
            _listenerThread = new Thread(HandleRequests);
        }


        public bool Start(int port)
        {
            try
            {
                // The prefix is a localhost URL whose port general.http_port picks as the first
                // free one in 8085 to 10084.
                string location = general.http_start_location();
                _listener.Prefixes.Add(location);
                // The listener must be listening before the thread starts, because HandleRequests
                // loops only while IsListening and would exit at once otherwise.
                _listener.Start();
                _listenerThread.Start();
            }
            catch (HttpListenerException ex)
            {
                // On failure the thread is never started and the caller gets false.
                MessageBox.Show(ex.Message, "Start HttpServer Failed");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores free text typed by the user into one secgvalue row; the caller treats any
        /// non-empty return from DB_doCommand as an error.
        /// </summary>
        string update_textbox_secg_value_for_user_input(string testing_master_aid,
            string line_index,
            string line_index_sub,
            string Textbox_input)
        {
            // Single quotes are doubled so the text fits inside the SQL literal, e.g. it's becomes
            // it''s.
            string sql = @" update testing_master_line_question_subsub_secgvalue " +
                  " set secg_function_parameter_value='" + Textbox_input.Replace("'", "''") + "' " +
                   " where testing_master_aid=" + testing_master_aid +
                   " and line_index=" + line_index +
                   " and line_index_sub=" + line_index_sub;

            return DBfunc.DB_doCommand(sql);

        }

        /// <summary>
        /// Records the chosen option index on the question row; a failed update only shows a
        /// message box and processing continues.
        /// </summary>
        void update_testing_master_line_question_question_comment_backend_user(string testing_master_aid, string line_index, string selected_index)
        {
            string sql = @" update testing_master_line_question " +
                  " set question_comment_backend_user='" + selected_index + "' " +
                   " where testing_master_aid=" + testing_master_aid +
                    "  and line_index=" + line_index;
            string ret = DBfunc.DB_doCommand(sql);

            if (ret != "")
            {
                MessageBox.Show("Error code = 3847535481");
            }

        }


        /// <summary>
        /// Runs once per accepted connection. The semaphore slot taken here is released in the
        /// finally block, so every early return below still frees it.
        /// </summary>
        private void ListenerCallback(IAsyncResult ar)
        {
            _busy.WaitOne();

            try
            {
                HttpListenerContext context;

                try
                {
                    // EndGetContext throws HttpListenerException once the listener is stopped; the
                    // request is then abandoned without a response.
                    context = _listener.EndGetContext(ar);
                }
                catch (HttpListenerException)
                {
                    return;
                }

                // A connection accepted after Stop began is dropped without writing anything.
                if (_stop.WaitOne(0, false))
                {
                    return; // If stopping then return
                }
                Console.WriteLine("{0} {1}", context.Request.HttpMethod, context.Request.RawUrl);

                // Chunked transfer is used because the page length is only known after the
                // template is filled.
                context.Response.SendChunked = true;
                // Leaving this using block disposes the writer and its output stream, which ends
                // the response, including on the early returns inside it.
                using (TextWriter writer = new StreamWriter(context.Response.OutputStream))
                {
                    HttpListenerRequest request = context.Request;

                    if (request.QueryString["testing_master_aid"] != null && general.IsNumeric(request.QueryString["testing_master_aid"]))
                    {
                        testing_master_aid = ((request.QueryString)["testing_master_aid"]);
                    }

                    if (request.QueryString["DisplayType"] != null)
                    {
                        DisplayType = ((request.QueryString)["DisplayType"]);
                    }

                    if (request.QueryString["actiontype"] != null)
                    {
                        actiontype = ((request.QueryString)["actiontype"]);
                    }

                    if (request.QueryString["specialwaveform"] != null)
                    {
                        specialwaveform = ((request.QueryString)["specialwaveform"]);
                    }

                    if (request.QueryString["BPM_range_type"] != null)
                    {
                        BPM_range_type = ((request.QueryString)["BPM_range_type"]);
                    }

                    // The default is overwritten at once; get_current_language_code_for_db only
                    // ever returns en-US, zh-TW or zh-CN.
                    string language_code = "en-US";
                    language_code = general.get_current_language_code_for_db();



                    // Only step-0 lines in the current language are processed, sorted by sequence
                    // so answers are handled in display order.
                    DataView DV_TestingMasterLine = DBfunc.db_getDV(" select * from testing_master_line_question " +
                                                    " where testing_master_aid=" + testing_master_aid +
                                                    @" and language_code='" + language_code + @"' " +
                                                    @" and procudure_step=0 ");

                    if (DV_TestingMasterLine.Count > 0)
                    {
                        DV_TestingMasterLine.Sort = " sequence ";
                    }


                    for (int q = 0; q < DV_TestingMasterLine.Count; q++)
                    {

                        string line_index_db = DBfunc.DBNull_str(DV_TestingMasterLine[q]["line_index"], "0");



                        // Only these five input types carry user answers; all other question types
                        // are skipped.
                        if (DBfunc.DBNull_str(DV_TestingMasterLine[q]["question_html_object_type_code"], "") == @"DropdownList" ||
                            DBfunc.DBNull_str(DV_TestingMasterLine[q]["question_html_object_type_code"], "") == @"RadioButtonHorizontal" ||
                            DBfunc.DBNull_str(DV_TestingMasterLine[q]["question_html_object_type_code"], "") == @"RadioButtonVertical" ||
                            DBfunc.DBNull_str(DV_TestingMasterLine[q]["question_html_object_type_code"], "") == @"Textbox" ||
                            DBfunc.DBNull_str(DV_TestingMasterLine[q]["question_html_object_type_code"], "") == @"HiddenValue"
                            )
                        {

                            // Each sub row is one selectable option of the question, ordered by
                            // line_index_sub.
                            DataView DV_TestingMasterLineSub = DBfunc.db_getDV(" select * from testing_master_line_question_sub " +
                                   " where testing_master_aid=" + testing_master_aid +
                                   @" and language_code='" + language_code + @"' " +
                                   " and line_index=" + line_index_db);

                            if (DV_TestingMasterLineSub.Count > 0)
                            {
                                DV_TestingMasterLineSub.Sort = " line_index_sub ";
                            }


                            for (int p = 0; p < DV_TestingMasterLineSub.Count; p++)
                            {
                                string line_index_sub = DBfunc.DBNull_str(DV_TestingMasterLineSub[p]["line_index_sub"], "");
                                string key = line_index_db + @"_" + line_index_sub;
                                string display_db = DBfunc.DBNull_str(DV_TestingMasterLineSub[p]["disaply_content_for_user"], "");

                                if (context.Request.QueryString["radio" + line_index_db] != null)
                                {
                                    string selected_index = (context.Request.QueryString["radio" + line_index_db]);

                                    // For a Textbox the submitted value is the typed text: it is
                                    // saved, then selected_index becomes "1" so only the option
                                    // whose line_index_sub is "1" matches below. The save sits
                                    // inside the option loop, so with two option rows the text is
                                    // written twice.
                                    if (DBfunc.DBNull_str(DV_TestingMasterLine[q]["question_html_object_type_code"], "") == @"Textbox")
                                    {

                                        string textbox_input = selected_index;
                                        selected_index = "1";
                                        if (update_textbox_secg_value_for_user_input(testing_master_aid,
                                            line_index_db, selected_index, textbox_input) != "")
                                        {
                                            // A failed save stops the request with an empty page;
                                            // no later question is processed.
                                            MessageBox.Show("db error=82736472637!");
                                            return;
                                        }
                                    }



                                    // An option matches when its line_index_sub equals the
                                    // submitted value and is numeric, e.g. radio3=2 selects the
                                    // row with line_index_sub 2.
                                    if (selected_index == line_index_sub && general.IsNumeric(line_index_sub))
                                    {
                                        secgValueAssign.secg_set_httpServerValue(testing_master_aid, line_index_db, line_index_sub);


                                        // Textbox and HiddenValue answers are not stored as a
                                        // comment index.
                                        if (DBfunc.DBNull_str(DV_TestingMasterLine[q]["question_html_object_type_code"], "") == @"RadioButtonHorizontal" ||
                                            DBfunc.DBNull_str(DV_TestingMasterLine[q]["question_html_object_type_code"], "") == @"RadioButtonVertical" ||
                                            DBfunc.DBNull_str(DV_TestingMasterLine[q]["question_html_object_type_code"], "") == @"DropdownList")
                                        {
                                            update_testing_master_line_question_question_comment_backend_user(testing_master_aid, line_index_db, selected_index);
                                        }

                                    }

                                }

                            }
                        }
                    }





                    // Without a test master row in the current language there is nothing to
                    // render, so only a short message is sent.
                    DataView DV = DBfunc.db_getDV(" select * from testing_master where aid=" + testing_master_aid + @" and language_code='" + general.get_current_language_code_for_db() + @"' ");
                    if (DV.Count <= 0)
                    {
                        writer.WriteLine("No Documents Were Found!");
                        return;
                    }

                    string htmlpath = "";
                    if (DisplayType == "")
                    {
                        htmlpath = (general.ReadFile(general.get_current_running_folder() + @"\html\submit.htm"));
                        // The template must be exactly 8530 characters long; otherwise an error
                        // goes both to the browser and to a message box on the host, so any edit
                        // to submit.htm needs this number changed too.
                        if (htmlpath.Length != 8530)
                        {
                            htmlpath = "Version Error 2481! Please contact System Administratot!";
                            writer.WriteLine(htmlpath);
                            MessageBox.Show("Version Error 2481! Please contact System Administratot!");
                            return;
                        }

                    }
                    else
                    {
                        htmlpath = (general.ReadFile(general.get_current_running_folder() + @"\html\result.htm"));
                        // Same length guard for result.htm, which must be exactly 6394 characters.
                        if (htmlpath.Length != 6394)
                        {
                            htmlpath = "Version Error 5683! Please contact System Administratot!";
                            writer.WriteLine(htmlpath);
                            MessageBox.Show("Version Error 5683! Please contact System Administratot!");
                            return;
                        }
                    }


                    string path_style = (general.ReadFile(general.get_current_running_folder() + @"\html\css\style.css"));
                    string path_reset = (general.ReadFile(general.get_current_running_folder() + @"\html\css\reset.css"));
                    // Both stylesheets are inlined in place of $style, style.css first.
                    htmlpath = htmlpath.Replace("$style", path_style + path_reset);

                    // The form template receives the procedure markup; the result template
                    // receives the result markup instead.
                    if (DisplayType == "")
                    {
                        htmlpath = htmlpath.Replace("$Testing_Procedure", HtmlInputFormValue.stanard_procudure(testing_master_aid));
                    }
                    else
                    {
                        string result_message = HtmlInputFormValue.stanard_result(testing_master_aid);
                        htmlpath = htmlpath.Replace("$Result_Procedure", result_message);
                    }



                    string test_matter_name = " ";
                    // A NULL testing_name renders as an empty title.
                    test_matter_name = DBfunc.DBNull_str(DV[0]["testing_name"], "");
                    htmlpath = htmlpath.Replace("$Testing_Matsre_Name", test_matter_name);



                    bool bShowRedirect = false;
                    // Checked before the language replacement below, which removes the $RUN
                    // marker.
                    if (htmlpath.IndexOf("$RUN", 0) >= 0)
                    {
                        bShowRedirect = true;
                    }
                    // Since get_current_language_code_for_db returns only these three codes, one
                    // case always matches and both placeholders are always replaced.
                    switch (language_code)
                    {
                        case "en-US":
                            htmlpath = htmlpath.Replace("$RUN", "      RUN      ");
                            htmlpath = htmlpath.Replace("$Pass_Title", "Pass Criterion");


                            break;
                        case "zh-CN":
                            htmlpath = htmlpath.Replace("$RUN", "    执    行    ");
                            htmlpath = htmlpath.Replace("$Pass_Title", "通过准则");
                            break;
                        case "zh-TW":
                            htmlpath = htmlpath.Replace("$RUN", "    執    行    ");
                            htmlpath = htmlpath.Replace("$Pass_Title", "通過準則");
                            break;

                    }




                    string passing_critrion = DBfunc.DBNull_str(DV[0]["pass_criterion"], "");
                    // Newlines become <br/> and spaces &nbsp; so the criterion keeps its line
                    // breaks and spacing in HTML.
                    passing_critrion = passing_critrion.Replace("\n", "<br/>");
                    passing_critrion = passing_critrion.Replace(@" ", "&nbsp;");
                    htmlpath = htmlpath.Replace("$Passing_Critrion", passing_critrion);







                    // The empty catch discards write failures, such as a browser that closed the
                    // connection, so a handler never throws from here.
                    try
                    {
                        writer.WriteLine(htmlpath);






                        if (bShowRedirect)
                        {
                            // Emitted only when the template had $RUN; the script keeps the
                            // element with id staticcontent pinned 596px right and 420px down from
                            // the current scroll position, re-placing it every 100 ms.
                            writer.WriteLine("<br/><br/><br/><br/><br/>");
                            writer.WriteLine(@"<script type='text/javascript'>" + "\r\n");
                            writer.WriteLine(@"    //define universal reference to 'staticcontent'" + "\r\n");
                            writer.WriteLine(@"    var crossobj=document.all? document.all.staticcontent : document.getElementById('staticcontent')" + "\r\n");
                            writer.WriteLine(@"    //define reference to the body object in IE" + "\r\n");
                            writer.WriteLine(@"    var iebody=(document.compatMode && document.compatMode != 'BackCompat')? document.documentElement : document.body" + "\r\n");
                            writer.WriteLine(@"    function positionit(){" + "\r\n");
                            writer.WriteLine(@"        //define universal dsoc left point" + "\r\n");
                            writer.WriteLine(@"       var dsocleft=document.all? iebody.scrollLeft : pageXOffset" + "\r\n");
                            writer.WriteLine(@"        //define universal dsoc top point" + "\r\n");
                            writer.WriteLine(@"       var dsoctop=document.all? iebody.scrollTop : pageYOffset" + "\r\n");
                            writer.WriteLine(@"       //if the user is using IE 4+ or Firefox/ NS6+" + "\r\n");
                            writer.WriteLine(@"       if (document.all||document.getElementById){" + "\r\n");
                            writer.WriteLine(@"           crossobj.style.left=parseInt(dsocleft)+596+'px'" + "\r\n");
                            writer.WriteLine(@"           crossobj.style.top=dsoctop+420+'px'" + "\r\n");
                            writer.WriteLine(@"       }" + "\r\n");
                            writer.WriteLine(@"   }" + "\r\n");
                            writer.WriteLine(@"    setInterval('positionit()',100)" + "\r\n");
                            writer.WriteLine(@"</script>" + "\r\n");
                        }

                    }
                    catch
                    {

                    }

                }

            }
            finally
            {
                // Release the Semaphore
                if (_maxThreads == _busy.Release() + 1)
                {


                    // If _maxThreads - 1 threads were occupied and in the
                    // try-block and now only _maxThreads - 2 are occupied there is an
                    // idle moment, though it may be very short :)
                    _idle.Set();
                }

            }
        }


        /// <summary>
        /// Delegates to Stop, which returns at once when the listener is no longer listening, so
        /// repeat calls do nothing.
        /// </summary>
        public void Dispose()
        {
            Stop();
        }



        /// <summary>
        /// Order matters: _stop ends the accept loop, Join waits for that thread, then taking a
        /// semaphore slot and possibly waiting on _idle lets running handlers finish before the
        /// listener itself is stopped.
        /// </summary>
        public void Stop()
        {
            // Check if still listening
            if (!_listener.IsListening) return;

            // Signal threads to stop
            _stop.Set();

            // Signal worker thread to exit then wait for it
            _listenerThread.Join();

            // Reset idle Event -- there might be some threads stuck in try-block
            _idle.Reset();

            // Again wait for all the semaphore. If there are worker threads stuck
            // in the try-block, _idle will be Set when they reach a point they
            // can exit the try-block. In that case we have something like
            // spin lock in multi-threaded environment.
            _busy.WaitOne();

            // To balance the number of releases with the _busy.WaitOne()
            if (_maxThreads != _busy.Release() + 1)
            {
                // If between them There Are _maxThreads occupied workers then they
                // all must be in their try-block and after reaching idle state
                // they will not commit to return to the _holder::SignalHolder() and
                // call the _busy.Release of code, however otherwise we will
                // have signal and wait point here and in HttpServer.ListenerCallback().
                _idle.WaitOne();
            }


            // Stop the listener
            _listener.Stop();
        }

        // Callback which hands off work. Runs in the listener thread
        void HandleRequests()
        {
            // Only one accept is pending at a time; concurrency comes from ListenerCallback
            // handling a request while this loop starts the next accept.
            IAsyncResult result;
            while (_listener.IsListening)
            {
                result = _listener.BeginGetContext(ListenerCallback, null);
                // WaitAny returns 0 when _stop is signalled, ending the thread; index 1 means a
                // connection arrived and the loop issues the next accept.
                if (WaitHandle.WaitAny(new WaitHandle[] { _stop, result.AsyncWaitHandle }) == 0)
                {
                    return;
                }
            }
        }





    }
}
