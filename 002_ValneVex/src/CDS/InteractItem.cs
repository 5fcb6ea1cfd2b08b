/*
 * Pairs one event type with an action to run and that action's settings text. A new item defaults
 * to the Say action on UserJoined with empty settings. Clone returns a separate item with the same
 * three values.
 */
using ValneVex.Common;
using ValneVex.ProcessAPI;
using ValneVex.Web;
using System;

namespace ValneVex.CDS
{
    public class InteractItem
    {
        public EventDeclaration.EventType Event { get; set; }
        public EventActionItem.EventActionType Action { get; set; }
        public string Settings { get; set; }

        public InteractItem()
        {
            Event = EventDeclaration.EventType.UserJoined;
            Action = EventActionItem.EventActionType.Say;
            Settings = string.Empty;
        }

        public InteractItem(EventDeclaration.EventType eventType, EventActionItem.EventActionType actionType, string settings)
        {
            Event = eventType;
            Action = actionType;
            Settings = settings;
        }

        public InteractItem Clone()
        {
            return new InteractItem()
            {
                Event = Event,
                Action = Action,
                Settings = Settings
            };
        }
    }
}
