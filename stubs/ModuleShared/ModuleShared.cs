// Stand-in for AMP's plugin library, for building and testing here.
using System;
using System.Collections.Generic;

namespace ModuleShared
{
    public abstract class AMPPlugin
    {
        public abstract void Init(out WebMethodsBase APIMethods);
        public abstract IEnumerable<SettingStore> SettingStores { get; }
    }

    public class WebMethodsBase;
    public class SettingStore;
    public class SettingSectionStore;
    public interface ILogger;
    public interface IRunningTasksManager;
    public enum SupportedOS { Linux }
    public enum ApplicationState { Stopped, Ready }
    public class ApplicationStateChangeEventArgs : EventArgs;
    public class UserEventArgs : EventArgs;
    public record HTTPRawResponse(byte[] Data, string ContentType);

    public interface IConfigSerializer
    {
        T Load<T>(string name, bool create) where T : new();
    }

    public class DefaultConfigSerializer : IConfigSerializer
    {
        public T Load<T>(string name, bool create) where T : new() => new T();
    }

    public interface IApplicationWrapper
    {
        ApplicationState State { get; }
        event EventHandler<ApplicationStateChangeEventArgs> StateChanged;
    }

    public interface IHasSimpleUserList
    {
        List<string> Users { get; }
        event EventHandler<UserEventArgs> UserJoins;
        event EventHandler<UserEventArgs> UserLeaves;
    }

    public class StandInApplication : IApplicationWrapper, IHasSimpleUserList
    {
        public ApplicationState State { get; private set; }
        public List<string> Users { get; } = new();
        public event EventHandler<ApplicationStateChangeEventArgs> StateChanged;
        public event EventHandler<UserEventArgs> UserJoins;
        public event EventHandler<UserEventArgs> UserLeaves;

        public void SetState(ApplicationState state)
        {
            State = state;
            StateChanged.InvokeSafe(this, new());
        }

        public void AddUser(string name)
        {
            Users.Add(name);
            UserJoins.InvokeSafe(this, new());
        }

        public void RemoveUser(string name)
        {
            Users.Remove(name);
            UserLeaves.InvokeSafe(this, new());
        }
    }

    public class EnumDisplayNameAttribute(string name, string description, string group) : Attribute;
    public class WebSettingAttribute(string name, string description) : Attribute;
    public class ScheduleableEventAttribute(string description) : Attribute;
    public class JSONMethodAttribute(string description) : Attribute;
    public class NoLoginRequiredAttribute : Attribute;

    public static class Utilities
    {
        public static IEnumerable<T> EnumerableFrom<T>(params T[] items) => items;
        public static void InvokeSafe<T>(this EventHandler<T> handler, object sender, T args) => handler?.Invoke(sender, args);
    }
}
