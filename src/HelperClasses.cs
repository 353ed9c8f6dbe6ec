using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace HelperClasses
{
    /// <summary>
    /// Runs a program and talks to it line by line through its standard input and output.
    /// </summary>
    public class PipedLineExecution
    {
        private Process p_Process;
        private StreamWriter p_Input;

        public PipedLineExecution(string sExecutable, string sArguments, string sWorkingDirectory, Encoding encoding, ref Exception outError)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(sExecutable, sArguments);
                info.WorkingDirectory = sWorkingDirectory;
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                info.RedirectStandardInput = true;
                info.RedirectStandardOutput = true;
                info.StandardOutputEncoding = encoding;
                p_Process = Process.Start(info);
                p_Input = new StreamWriter(p_Process.StandardInput.BaseStream, encoding);
                p_Input.AutoFlush = true;
            }
            catch (Exception e)
            {
                p_Process = null;
                outError = e;
            }
        }

        public bool IsOk
        {
            get
            {
                return p_Process != null && !p_Process.HasExited;
            }
        }

        public string WriteLineAndReadOutput(string sLine)
        {
            p_Input.Write(sLine + "\n");
            return p_Process.StandardOutput.ReadLine();
        }
    }

    /// <summary>
    /// Remembers the answers to the last questions asked.
    /// </summary>
    public class QueryPrivateCache
    {
        private int p_Size;
        private Dictionary<string, string> p_Answers;

        public QueryPrivateCache(int iSize)
        {
            p_Size = iSize;
            p_Answers = new Dictionary<string, string>(iSize);
        }

        public bool GetQuery(string sQuestion, ref string outAnswer)
        {
            return p_Answers.TryGetValue(sQuestion, out outAnswer);
        }

        public void Add(string sQuestion, ref string answer)
        {
            if (p_Answers.Count >= p_Size) p_Answers.Clear();
            p_Answers[sQuestion] = answer;
        }
    }

    /// <summary>
    /// Posts form fields to an URL (x-www-form-urlencoded).
    /// </summary>
    public class HTTPPostHandler
    {
        private string p_Url;
        private List<KeyValuePair<string, string>> p_Fields;

        public HTTPPostHandler(string sUrl)
        {
            p_Url = sUrl;
            p_Fields = new List<KeyValuePair<string, string>>();
        }

        public void AddRequestField(string sName, string sValue)
        {
            p_Fields.Add(new KeyValuePair<string, string>(sName, sValue));
        }

        public bool TransferData(ref string outData, ref Exception outError)
        {
            try
            {
                byte[] body = Encoding.UTF8.GetBytes(string.Join("&", p_Fields.Select(field => Uri.EscapeDataString(field.Key) + "=" + Uri.EscapeDataString(field.Value ?? ""))));
                WebRequest request = WebRequest.Create(p_Url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                    requestStream.Write(body, 0, body.Length);
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    outData = reader.ReadToEnd();
                return true;
            }
            catch (Exception e)
            {
                outError = e;
                return false;
            }
        }

        public static bool CheckConnection()
        {
            return DRABEVIK.SharedHelpFunctions.CheckIfInternetIsAvailable();
        }
    }
}
