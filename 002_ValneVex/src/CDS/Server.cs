/*
 * Declares the IServerlist callback interface and the delegate signatures for server
 * notifications: removed tasks, start failures, flight plan loading, aerotow and flight starts,
 * join time and in-game time changes, the admin password, errors, display messages, distance flown
 * and display name changes. It holds signatures only, no logic.
 */
using ValneVex.Common;
using ValneVex.Database;
using ValneVex.LanguageSupport;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValneVex.CDS
{
    public interface IServerlist
    {
        void UserStatusChange(string user);
        void FlightUpdate();
        void Talk(string text);
        void Event();
        void CTDB();
        void UpdateJointime();
    }

    // Events
    public delegate void OnAllTasksRemovedHandler();
    public delegate void OnInteractListSayHandler(string text);
    public delegate void OnDSCouldNotStartHandler(string text);
    public delegate void OnCantLoadFlightplanHandler(string flightplan, string text);
    public delegate void OnAerotowStartedHandler(string text);
    public delegate void OnFlightStartedHandler(string text);
    public delegate void OnEventHandler(EventDeclaration.EventType eventType, List<DataResult> dataResult, string text);
    /// <summary>
    /// Carries the event type and data of OnEventHandler without the text, and adds the address and
    /// path of the server the event belongs to.
    /// </summary>
    public delegate void OnEventForServerHandler(string serverAddress, string serverPath, EventDeclaration.EventType eventType, List<DataResult> dataResult);
    public delegate void OnInfiniteJoinTimeHandler(string text);
    public delegate void OnIngameTimeChangedHandler(DateTime time);
    public delegate void OnJoinTimeChangedHandler(string jointime, string text);
    public delegate void OnCompetitionStartedHandler(string text);
    public delegate void OnAdminPasswordSetToHandler(string adminPassword, string text);
    /// <summary>
    /// Pairs the failing part and its message with the server path and display name, so one handler
    /// can report errors from several servers.
    /// </summary>
    public delegate void OnErrorHandler(string part, string errormessage, string serverPath, string serverDisplayname);
    public delegate void OnDisplayMessageHandler(string serverPath, string message);
    public delegate void OnDistanceFlownChangedHandler(double previousDistanceFlown, double currentDistanceFlown);
    public delegate void OnDisplaynameChangedHandler(string serverPath, string displayName);

}
