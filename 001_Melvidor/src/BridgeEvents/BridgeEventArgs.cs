/*
 * Carries a MethodsFromTabsController action and its argument list, which NotificationItem sets in
 * that order before handing the object to its go-to-URL callback.
 */
namespace BridgeEvents
{
  using System;
  using System.Collections.Generic;
  using Melvidor.Notifications.Enums;

  public class BridgeEventArgs : EventArgs
  {
    private MethodsFromTabsController methodsFromTabs;
    private List<object> parameters;

    public MethodsFromTabsController GetMethod()
    {
      return this.methodsFromTabs;
    }

    public void SetMethod(MethodsFromTabsController methodsFromTabs)
    {
      this.methodsFromTabs = methodsFromTabs;
    }

    /// <summary>
    /// Returns the stored list itself, not a copy, and null until SetParameters runs.
    /// </summary>
    public List<object> GetParameters()
    {
      return this.parameters;
    }

    public void SetParameters(List<object> parameters)
    {
      this.parameters = parameters;
    }
  }
}
