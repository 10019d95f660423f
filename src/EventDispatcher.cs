/*
 * Keeps one multicast delegate per event name in a static dictionary shared by the whole program.
 * AddListener and RemoveListener fold handlers into or out of it through add and remove, and
 * Broadcast looks the delegate up and invokes it with one, two or no arguments.
 */
using System;
using System.Collections.Generic;

// A broadcast reaches every listener that was added to its event and not removed.
public class EventDispatcher {

    /// <summary>
    /// After the last handler of a name is removed, its key stays with a null value.
    /// </summary>
    static Dictionary<string, Delegate> listeners = new Dictionary<string, Delegate>();

    public static void AddListener(string eventname, Action handler) { add(eventname, handler); }
    public static void AddListener<T>(string eventname, Action<T> handler) { add(eventname, handler); }
    public static void AddListener<T, U>(string eventname, Action<T, U> handler) { add(eventname, handler); }

    public static void RemoveListener(string eventname, Action handler) { remove(eventname, handler); }
    public static void RemoveListener<T>(string eventname, Action<T> handler) { remove(eventname, handler); }
    public static void RemoveListener<T, U>(string eventname, Action<T, U> handler) { remove(eventname, handler); }

    /// <summary>
    /// The as cast yields null when the stored delegate has another signature, so handlers added as
    /// Action&lt;int&gt; are skipped here with no error.
    /// </summary>
    public static void Broadcast(string eventname) { (find(eventname) as Action)?.Invoke(); }
    public static void Broadcast<T>(string eventname, T arg) { (find(eventname) as Action<T>)?.Invoke(arg); }
    public static void Broadcast<T, U>(string eventname, T arg1, U arg2) { (find(eventname) as Action<T, U>)?.Invoke(arg1, arg2); }

    /// <summary>
    /// Combine with a null current value returns handler itself. The same handler added twice runs
    /// twice. A handler of another delegate type under a name already in use throws
    /// ArgumentException.
    /// </summary>
    static void add(string eventname, Delegate handler) { listeners[eventname] = Delegate.Combine(find(eventname), handler); }
    /// <summary>
    /// Remove drops only the last matching occurrence, and a handler never added leaves the
    /// delegate unchanged.
    /// </summary>
    static void remove(string eventname, Delegate handler) { listeners[eventname] = Delegate.Remove(find(eventname), handler); }
    static Delegate find(string eventname) { return listeners.GetValueOrDefault(eventname); }
}
