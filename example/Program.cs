/*
 * Subscribes a console printer, assigns each argument to varCorreo, then forces one announcement
 * of its final value.
 */
using System;
using GlobalVariablesNamespace;

GlobalVariables.SubscribeToPropertyChanged((string name, object value) =>
{
  Console.WriteLine(name + " = " + value);
});
foreach (string address in args)
{
  GlobalVariables.varCorreo = address;
}
GlobalVariables.ForceNotifyPropertyChanged("varCorreo");
