/*
 * Reads cookies from the hosting HTML page and reports the message in the LastError cookie once
 * per error. GetCookie turns a cookie value into a string. InitLastError records the id already
 * present at startup. GetCookieError returns the message only when the cookie's id differs from
 * LastErrorId, then remembers that id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Browser;

namespace solbeBex.Client.Presentation.Util
{
    static class SLHelper
    {
        public static string GetCookie(string key)
        {
            string cookies = HtmlPage.Document.Cookies;

            string[] cookieArray = cookies.Split(new[] { ';' });

            foreach (string item in cookieArray)
            {
                // Entries whose value contains '=' split into more than two parts and are skipped,
                // as are entries with no '=' at all.
                string[] namevalue = item.Split(new[] { '=' });
                if (namevalue.Length == 2)
                {
                    if (namevalue[0].Trim() == key)
                    {
                        List<byte> bytes = new List<byte>();
                        // The value is a '|'-separated list of decimal bytes read as UTF-8. For
                        // 65|66| the bytes are 65 and 66, and the empty piece after the last '|'
                        // is skipped. A piece that is not a number from 0 to 255 makes byte.Parse
                        // throw.
                        foreach (string s in namevalue[1].Split(new[] { '|' }))
                        {
                            if (s != String.Empty)
                            {
                                bytes.Add(byte.Parse(s));
                            }
                        }
                        var array = bytes.ToArray();
                        return System.Text.Encoding.UTF8.GetString(array, 0, array.Length);
                    }
                }
            }
            return null;
        }

        internal static Guid LastErrorId=Guid.Empty; 

        internal static void InitLastError()
        {
            var lastError = GetCookie("LastError");
            if (!string.IsNullOrEmpty(lastError))
            {
                
                var id=lastError.Substring(4, 36);
                var guid = new Guid(id);
                LastErrorId = guid;
            }

        }





        public static string GetCookieError()
        {
            var lastError = GetCookie("LastError");
            if(string.IsNullOrEmpty(lastError))return null;

            // Characters 4 to 39 hold the id as 36-character Guid text, and the message starts at
            // character 40. new Guid throws if those characters do not parse.
            var id = lastError.Substring(4, 36);
            var guid = new Guid(id);

            if (guid == LastErrorId)return null;
            else { 
                LastErrorId = guid;
                return lastError.Substring(40);
            }
            
        }
    }
}
