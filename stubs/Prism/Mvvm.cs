// Stand-in for Prism (not served here): Prism.Mvvm, only the members that the Help module uses.
using System;
using System.Windows;
using System.Windows.Markup;
using CommonServiceLocator;

[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Mvvm")]

namespace Prism.Mvvm
{
    public abstract class BindableBase
    {
    }

    public static class ViewModelLocator
    {
        public static readonly DependencyProperty AutoWireViewModelProperty =
            DependencyProperty.RegisterAttached("AutoWireViewModel", typeof(bool), typeof(ViewModelLocator), new PropertyMetadata(false, OnAutoWireViewModelChanged));

        public static bool GetAutoWireViewModel(DependencyObject obj)
        {
            return (bool)obj.GetValue(AutoWireViewModelProperty);
        }

        public static void SetAutoWireViewModel(DependencyObject obj, bool value)
        {
            obj.SetValue(AutoWireViewModelProperty, value);
        }

        // A view of type X gets an instance of XViewModel, from the container that the shell sets up.
        private static void OnAutoWireViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue && d is FrameworkElement view)
            {
                Type viewType = view.GetType();
                // Unlike Prism's default, the namespace is kept and a name ending in View still
                // gets ViewModel appended.
                Type viewModelType = viewType.Assembly.GetType(viewType.FullName + "ViewModel");
                view.DataContext = ServiceLocator.Current.GetInstance(viewModelType);
            }
        }
    }
}
