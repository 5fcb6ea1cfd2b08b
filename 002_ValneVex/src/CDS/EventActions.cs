/*
 * Builds the fixed catalogue of actions that can be tied to events, each with a caption looked up
 * in the event actions language section. The constructor creates six items in a set order, and
 * GetEventAction then finds an item by its action type.
 */
using System.Collections.Generic;
using ValneVex.LanguageSupport;
using ValneVex.CDS;

namespace ValneVex.CDS {
    /// <summary>
    /// Name holds the already translated caption, not the language key.
    /// </summary>
    public class EventActionItem {
        public enum EventActionType {
            Say,
            Email,
            StartFile,
            StartUrl,
            Taskinfo,
            DSH
        }

        #region Properties
        public EventActionType EventAction { get; set; }
        public string Name { get; set; }
        public bool NeedUser { get; set; }
        public bool Enabled { get; set; }
        #endregion

        public EventActionItem(EventActionType eventAction, string name, bool needUser, bool enabled) {
            EventAction = eventAction;
            Name = name;
            NeedUser = needUser;
            Enabled = enabled;
        }
    }

    public class EventActions {

        #region Properties
        public List<EventActionItem> Items { get; set; }
        #endregion

        //Language access
        readonly LanguageAPI language = LanguageAPI.Instance;

        /// <summary>
        /// The language field initializer runs before this body, so AddAction can already look up
        /// captions.
        /// </summary>
        public EventActions() {
            Items = new List<EventActionItem>();
            CreateActions();
        }

        /// <summary>
        /// Returns the first item of the given type, or null if none; since CreateActions adds each
        /// type once, the first match is the only one unless Items was changed from outside.
        /// </summary>
        public EventActionItem GetEventAction(EventActionItem.EventActionType eventAction) {
            EventActionItem result = null;

            for (var i = 0; i < Items.Count; i++) {
                if (Items[i].EventAction == eventAction) {
                    result = Items[i];
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Email and DSH start disabled while the other four are enabled; none of the six needs a
        /// user.
        /// </summary>
        private void CreateActions() {
            AddAction(EventActionItem.EventActionType.Say, "SayCaption", false, true);
            AddAction(EventActionItem.EventActionType.Taskinfo, "TaskinfoCaption", false, true);
            AddAction(EventActionItem.EventActionType.Email, "EmailCaption", false, false);
            AddAction(EventActionItem.EventActionType.StartFile, "StartFileCaption", false, true);
            AddAction(EventActionItem.EventActionType.StartUrl, "StartUrlCaption", false, true);
            AddAction(EventActionItem.EventActionType.DSH, "ValneVexActionCaption", false, false);
        }

        /// <summary>
        /// Captions are resolved once here, so a later language change is not reflected in existing
        /// items.
        /// </summary>
        private void AddAction(EventActionItem.EventActionType eventAction, string languageCaption, bool needUser, bool enabled) {
            Items.Add(new EventActionItem(eventAction, language.GetText(CreateDefaultLanguage.SECTION_EVENT_ACTIONS, languageCaption), needUser, enabled));
        }
    }
}
