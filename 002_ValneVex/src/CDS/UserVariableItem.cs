/*
 * Describes one placeholder variable: the data type its value comes from, the token text, the
 * language key of its caption and the events it may be offered for. ReplaceVariables puts the
 * first matching value in place of the token, Found tests whether a text contains the token, and
 * IsEventAvailable checks the event list.
 */
using ValneVex.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneVex.CDS
{
    /// <summary>
    /// All functions related to the user variables
    /// </summary>
    public class UserVariableItem
    {
        public DataDeclaration.TypeOfData TypeOfData { get; set; }
        public string VariableText { get; set; }
        public List<EventDeclaration.EventType> EventTypes { get; set; }
        public string LanguageItem { get; set; }

        public UserVariableItem(DataDeclaration.TypeOfData typeOfData,
                                string variableText,
                                string languageItem,
                                EventDeclaration.EventType[] eventTypes)
        {
            TypeOfData = typeOfData;
            VariableText = variableText;
            LanguageItem = languageItem;
            // A null array becomes an empty list, so IsEventAvailable then returns false for every
            // event type.
            EventTypes = eventTypes != null ? eventTypes.ToList<EventDeclaration.EventType>() : new List<EventDeclaration.EventType>();
        }

        public string ReplaceVariables(string text, List<DataResult> values, bool hideAdminPassword)
        {
            string newText = text;

            for (int i = 0; i < values.Count; i++)
            {
                // The loop stops at the first value of this data type; with two User1 values
                // "pilotA" and "pilotB", only "pilotA" is used.
                if (values[i].DataType == this.TypeOfData)
                {
                    newText = HelperFunctions.ReplaceText(VariableText, 
                                                          newText,
                                                          (hideAdminPassword && TypeOfData == DataDeclaration.TypeOfData.AdminPassword) ? "***" : values[i].Text);
                    break;
                }
            }
            return newText;
        }

        public bool Found(string text)
        {
            // Case is ignored here, so "%USER%" counts as found for the token "%user%".
            return text.IndexOf(VariableText, StringComparison.OrdinalIgnoreCase) > -1;
        }

        /// <summary>
        /// Gets if the given eventtype is available for the given Variable.
        /// </summary>
        /// <param name="eventType">Event which should be checked</param>
        /// <returns>true, if event is available</returns>
        public bool IsEventAvailable(EventDeclaration.EventType eventType)
        {
            return EventTypes.Exists(x=>x == eventType);
        }

        /// <summary>
        /// Gets the caption of the uservariable
        /// </summary>
        /// <returns>caption</returns>
        public string GetCaption()
        {
            return LanguageSupport.LanguageAPI.Instance.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_USERVARIABLES, LanguageItem);
        }
    }
}
