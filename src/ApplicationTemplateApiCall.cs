/*
 * Extends the shared API call with one extra server command and one extra default parameter.
 * HandleCommands scans the returned command elements for ChangeApiKeyTo before the base class
 * processes them. The update-available handler is overridden with an empty body, so that command
 * has no effect here.
 */
using System;
using System.Xml.Linq;
using AbApi;
using AbSettings;
using FileWingShredder.ViewModel;

namespace FileWingShredder {
    class ApplicationTemplateApiCall : AbApi.AbApiCall {
        protected override void HandleCommands() {
            foreach (XElement el in Commands) {
                if (el.Name == "ChangeApiKeyTo") {
                    HandleElementChangeApiKeyTo(el);
                }
            }

            base.HandleCommands();
        }

        protected virtual void HandleElementChangeApiKeyTo(XElement xml) {
            if (xml != null) {
                string newKey = xml.Value;
                if (!String.IsNullOrWhiteSpace(newKey)) {
                    G.log("Replacing key ");
                    G.log("Key replaced with ");
                }
            }
        }

        public override void AddDefaultCallParameters() {
            base.AddDefaultCallParameters();
            // Every call also sends the application title under the strangeKey parameter, added
            // after the base defaults.
            data.Add("strangeKey", G.S.ApplicationTitle);
        }

        protected override void HandleElementUpdateAvailableAt(XElement xml) {
        }
    }
}
