// Stand-in for the maker's AbApi library: posts the call's parameters to the server address in
// the program's settings and hands the commands of the XML reply to HandleCommands.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using AbSettings;

namespace AbApi
{
    public class AbApiCall
    {
        protected NameValueCollection data;

        protected IEnumerable<XElement> Commands { get; private set; } = Enumerable.Empty<XElement>();

        public virtual void AddDefaultCallParameters()
        {
            data.Add("app", G.S.AppName);
            data.Add("language", G.Language == null ? "" : G.Language.LanguageCultureName);
        }

        /// <summary>
        /// Runs one call; a server that cannot be reached or answers badly is logged, not thrown.
        /// </summary>
        public void Call()
        {
            try
            {
                data = new NameValueCollection();
                AddDefaultCallParameters();
                using (var client = new WebClient())
                {
                    string reply = Encoding.UTF8.GetString(client.UploadValues(G.S.ApiServer, data));
                    Commands = XElement.Parse(reply).Elements().ToList();
                }
                HandleCommands();
            }
            catch (Exception x)
            {
                G.log("Server call failed: " + x.Message);
            }
        }

        protected virtual void HandleCommands()
        {
            foreach (XElement el in Commands)
            {
                if (el.Name == "UpdateAvailableAt")
                    HandleElementUpdateAvailableAt(el);
            }
        }

        protected virtual void HandleElementUpdateAvailableAt(XElement xml)
        {
            G.log("Update available at " + xml.Value);
        }
    }
}
