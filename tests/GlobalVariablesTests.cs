/*
 * Checks the change announcements of GlobalVariables: repeated assignments of an equal value, null
 * included, announce nothing, and forcing announces only the public property's current value.
 */
using System.Collections.Generic;
using GlobalVariablesNamespace;
using Xunit;

public class GlobalVariablesTests
{
  private static List<(string, object?)> Subscribe()
  {
    List<(string, object?)> heard = new List<(string, object?)>();
    // Subscribers added here are never removed, so each test asserts only on the list it just
    // created.
    GlobalVariables.SubscribeToPropertyChanged((string name, object value) => heard.Add((name, value)));
    return heard;
  }

  [Fact]
  public void SettingAnnouncesOnlyRealChanges()
  {
    List<(string, object?)> heard = Subscribe();
    GlobalVariables.varCorreo = "ana@example.com";
    GlobalVariables.varCorreo = "ana@example.com";
    GlobalVariables.varCorreo = "luis@example.com";
    // The null-forgiving operator silences the nullable warning; the second null must stay silent.
    GlobalVariables.varCorreo = null!;
    GlobalVariables.varCorreo = null!;
    Assert.Equal(new List<(string, object?)> { ("varCorreo", "ana@example.com"), ("varCorreo", "luis@example.com"), ("varCorreo", null) }, heard);
    Assert.Null(GlobalVariables.varCorreo);
  }

  [Fact]
  public void ForceSendsCurrentValueOfPublicPropertyOnly()
  {
    // Assigned before subscribing, so only the forced announcement reaches the list.
    GlobalVariables.varCorreo = "eva@example.com";
    List<(string, object?)> heard = Subscribe();
    GlobalVariables.ForceNotifyPropertyChanged("varCorreo");
    GlobalVariables.ForceNotifyPropertyChanged("_varCorreo");
    GlobalVariables.ForceNotifyPropertyChanged("nada");
    Assert.Equal(new List<(string, object?)> { ("varCorreo", "eva@example.com") }, heard);
  }
}
