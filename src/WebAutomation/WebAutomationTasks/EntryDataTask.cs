/*
 * Fills a WinForms HtmlElement's text and reports the outcome as a message string instead of
 * throwing.
 */
using System;
using System.Windows.Forms;

namespace WebAutomation.WebAutomationTasks
{
    public class EntryDataTask
    {
        public string Execute(HtmlElement element, string valueToFill)
        {
            try
            {
                // Any exception, including one from a null element, is caught and its message
                // returned.
                element.InnerText = valueToFill;
            }
            catch (Exception e)
            {
                return string.Format("Unable to fill value in input field: {0}", e.Message);
            }

            return "Text box was field with value.";
        }
    }
}
