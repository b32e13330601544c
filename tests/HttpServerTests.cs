/*
 * Drives the program's HTTP server end to end. The fixture starts the server once for the whole
 * class, and each test sends GET requests and checks the returned HTML, database rows and the
 * server's static fields. Requests for procedure 101 read and write rows in the database, and
 * submitting answers changes static HttpServer values, so the tests share state through both.
 * Procedure 999 is expected to have no rows.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using eJetMicro2CSharp;
using Xunit;

namespace SingleChannelECG.Tests
{
    /// <summary>
    /// Starts the program's HttpServer over the seeded SECG.mdb and html/ that the build puts in the
    /// test output folder, as Assistant II's procedure form does.
    /// </summary>
    public class HttpServerFixture : IDisposable
    {
        readonly HttpServer server = new HttpServer(4);
        readonly WebClient client = new WebClient { Encoding = Encoding.UTF8 };

        public HttpServerFixture()
        {
            // The working directory is the output folder, where the database and html folder are
            // placed, and the language is fixed to English so the page text matches the
            // assertions.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            LanguageSet.SetLang("en");
            Assert.True(server.Start(general.http_port()));
        }

        public string Get(string query)
        {
            // The query is appended to the server's start location, so callers pass strings
            // beginning with '?'.
            return client.DownloadString(general.http_start_location() + query);
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }

    public class HttpServerTests : IClassFixture<HttpServerFixture>
    {
        readonly HttpServerFixture web;

        public HttpServerTests(HttpServerFixture fixture)
        {
            web = fixture;
            // xUnit creates a new class instance for every test, so this header code is set again
            // before each test while the fixture and its server stay shared.
            HttpServer.Current_testing_header_Code = "YY1079-2008";
        }

        static string Scalar(string sql)
        {
            // Returns the first column of the first row as a string, so the query must return at
            // least one row.
            return DBfunc.DBNull_str(DBfunc.db_getDV(sql)[0][0]);
        }

        [Fact]
        public void ProcedurePageShowsTheSeededQuestionsOfEachKind()
        {
            string page = web.Get("?DisplayType=&testing_master_aid=101");

            Assert.Contains("<title>4.2.1 Amplitude and heart rate</title>", page);
            Assert.Contains("name='radio2' value='3'", page);
            Assert.Contains("<select name='radio3'", page);
            Assert.Contains("type='text'  id='radio4_1' name='radio4'", page);
            Assert.Contains("type='hidden' id='radio5_1' name='radio5' value='1'", page);
            Assert.Contains("id=\"staticcontent\"><input type=\"submit\" value=\"      RUN      \"", page);
            Assert.Contains("Pass Criterion", page);
            Assert.Contains("<meta charset=\"utf-8\">", page);
            Assert.DoesNotContain("$", page);
        }

        [Fact]
        public void SubmittingStoresTheAnswersAndSetsTheServerValues()
        {
            // The answer O'Neil contains a quote, so this checks that the value survives being
            // stored and read back through SQL.
            web.Get("?DisplayType=&testing_master_aid=101&actiontype=WindowOpenTesting&radio2=3&radio3=2&radio4=O'Neil&radio5=1");

            Assert.Equal("O'Neil", Scalar("select secg_function_parameter_value from testing_master_line_question_subsub_secgvalue where testing_master_aid=101 and line_index=4"));
            Assert.Equal("3", Scalar("select question_comment_backend_user from testing_master_line_question where testing_master_aid=101 and line_index=2"));
            Assert.Equal("2", Scalar("select question_comment_backend_user from testing_master_line_question where testing_master_aid=101 and line_index=3"));
            Assert.Equal("WindowOpenTesting", HttpServer.actiontype);
            Assert.Equal("2", HttpServer.Amplitude);
            Assert.Equal("120", HttpServer.FrequencyBMP);
            Assert.Equal("O'Neil", HttpServer.QRS_Duration);
            Assert.Equal("ECG_2_27", HttpServer.MAIN_OUTPUT_SELECT);
            Assert.Equal("10", HttpServer.SelfDefineParameter[1]);

            // A second request without actiontype renders the form again, and the stored answers
            // must show as checked and selected.
            string page = web.Get("?DisplayType=&testing_master_aid=101&radio4=100");
            Assert.Contains("value='3' checked/>", page);
            Assert.Contains("<option value='2' selected>", page);
        }

        [Fact]
        public void ResultPageShowsTheRunningParametersWithNamesAndUnits()
        {
            HttpServer.Amplitude = "1";
            HttpServer.Amplitude_if_Blink = "1";
            HttpServer.FrequencyBMP = "60";
            string page = web.Get("?DisplayType=Result&testing_master_aid=101");

            Assert.Contains("[Amplitude] : </b> <font color='#4169E1'><b> 1 mV", page);
            Assert.Contains("[Heart Rate] : </b> <font color='#4169E1'><b> 60 bpm", page);
            Assert.Contains("setInterval(function(){change_color('labelid", page);
            Assert.DoesNotContain("};else", page);
        }

        [Fact]
        public void StepValuesComputeFromASelfDefinedParameter()
        {
            HttpServer.FrequencyBMP = "120";
            // Starting from 120, these two calls for procedure 101 are expected to raise the rate
            // to 130 and set its blink flag to 1.
            secgValueAssign.secg_set_httpServerValue("101", "5", "1");
            secgValueAssign.secg_set_httpServerValue_operator("101", "12", "1");

            Assert.Equal("130", HttpServer.FrequencyBMP);
            Assert.Equal("1", HttpServer.FrequencyBMP_if_Blink);
        }

        [Theory]
        [InlineData("?DisplayType=&testing_master_aid=999")]
        [InlineData("?DisplayType=Result&testing_master_aid=999")]
        public void UnknownProcedureGivesNoDocuments(string query)
        {
            // StartsWith rather than Equal allows more text after the message.
            Assert.StartsWith("No Documents Were Found!", web.Get(query));
        }

        [Fact]
        public void FailedCommandReturnsTheErrorText()
        {
            // A failed command is expected to come back as non-empty text and not as an exception.
            Assert.NotEqual("", DBfunc.DB_doCommand("update no_such_table set a=1"));
        }
    }
}
