// Stand-in for Prism (not served here): commands, events, regions, dialogs and modules,
// only the members that the Help module calls. What the shell hands in stays an interface.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Prism.Ioc;

namespace Prism.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action _executeMethod;

        /// <summary>
        /// No null check here, unlike Prism, whose constructor throws ArgumentNullException on a
        /// null action; a null surfaces only on Execute.
        /// </summary>
        public DelegateCommand(Action executeMethod)
        {
            _executeMethod = executeMethod;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are dropped, so subscribers are never notified, unlike Prism, which raises
            // this event on RaiseCanExecuteChanged.
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _executeMethod();
        }
    }
}

namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}

namespace Prism.Regions
{
    public interface IRegionManager
    {
        void RequestNavigate(string regionName, string source, Action<NavigationResult> navigationCallback);
    }

    public class NavigationResult
    {
        public bool? Result { get; set; }
        public Exception Error { get; set; }
    }
}

namespace Prism.Services.Dialogs
{
    public interface IDialogService
    {
        void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback);
    }

    public interface IDialogParameters
    {
        T GetValue<T>(string key);
    }

    public interface IDialogResult
    {
    }

    public class DialogParameters : IDialogParameters, IEnumerable
    {
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();

        public void Add(string key, object value)
        {
            _parameters.Add(key, value);
        }

        public T GetValue<T>(string key)
        {
            return (T)_parameters[key];
        }

        public IEnumerator GetEnumerator()
        {
            return _parameters.GetEnumerator();
        }
    }
}

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
    }

    public interface IContainerRegistry
    {
        void RegisterForNavigation<TView>();
    }
}

namespace Prism.Modularity
{
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
        void OnInitialized(IContainerProvider containerProvider);
    }
}
