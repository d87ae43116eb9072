/*
 * Holds one process-wide string and tells subscribers the property name and new value when it
 * changes. The setter raises the private event only when SetIfChanged reports a real change.
 * SubscribeToPropertyChanged wraps outside callbacks into that event. ForceNotifyPropertyChanged
 * raises it with a property's current value even if nothing changed.
 */
using System;
using System.Reflection;

namespace GlobalVariablesNamespace;

public static class GlobalVariables
{
  private static string _varCorreo;

  private static event PropertyChangedHandler? PropertyChanged;

  public static string varCorreo
  {
    get
    {
      return _varCorreo;
    }
    set
    {
      if (SetIfChanged(value, ref _varCorreo))
      {
        // The event is copied to a local before the null check, so a handler removed between the
        // check and the call cannot cause a null invocation.
        GlobalVariables.PropertyChangedHandler? propertyChanged = GlobalVariables.PropertyChanged;
        if (propertyChanged != null)
        {
          propertyChanged("varCorreo", value);
        }
      }
    }
  }

  /// <summary>
  /// storedValue is the stored field; returns true only when it changes, so equal or repeated-null
  /// assignments raise no notice.
  /// </summary>
  internal static bool SetIfChanged<T>(T value, ref T storedValue)
  {
    if (value == null && storedValue == null)
    {
      return false;
    }

    if (value == null && storedValue != null)
    {
      storedValue = default(T);
      return true;
    }

    // Both null cases returned above, so value is non-null here and its own Equals decides;
    // assigning "a" over "a" returns false.
    if (!value.Equals(storedValue))
    {
      storedValue = value;
      return true;
    }

    return false;
  }

  internal static void SubscribeToPropertyChanged(Action<string, object> callback)
  {
    PropertyChanged += delegate (string name, object value)
    {
      callback(name, value);
    };
  }

  internal static void ForceNotifyPropertyChanged(string propertyName)
  {
    // A name that matches no public static property yields null, and no notice is raised.
    PropertyInfo? property = typeof(GlobalVariables).GetProperty(propertyName, BindingFlags.Static | BindingFlags.Public);
    if (property != null)
    {
      GlobalVariables.PropertyChangedHandler? propertyChanged = GlobalVariables.PropertyChanged;
      if (propertyChanged != null)
      {
        propertyChanged(propertyName, property.GetValue(null));
      }
    }
  }

  private delegate void PropertyChangedHandler(string propertyName, object propertyValue);
}
