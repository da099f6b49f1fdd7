namespace NotificationViewModels
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using System.Linq;
  using System.Runtime.CompilerServices;
  using System.Windows.Input;
  using BridgeEvents;
  using NotificationParameters;
  using NotificationModels;
  using Melvidor.Notifications.Enums;

  /// <summary>
  /// ViewModel for application'w notification system
  /// </summary>
  public class NotificationItem : INotifyPropertyChanged, IComparable
  {
    /// <summary>
    /// App-created items are marked local and dated now. Server notifications keep their own date,
    /// converted to local time.
    /// </summary>
    private readonly int id;
    private readonly string icon;
    private readonly string title;
    private readonly string link;
    private readonly DateTime date;
    private readonly string content;
    private readonly Dictionary<string, object> paramsDictionary;
    private readonly bool isZNotification;

    private string titleString;
    private string contentString;

    private readonly ICommand deleteCommand;
    private readonly ICommand goToUrlCommand;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="id"> Identifier of notification </param>
    /// <param name="paramsDictionary"> Dictionary of parameters to localize strings </param>
    /// <param name="icon"> Type of icon </param>
    /// <param name="title"> Title of the notification </param>
    /// <param name="content"> Content of the notification </param>
    /// <param name="url"> URL to go </param>
    /// <param name="onDeleteCommand"> Delete notification Command </param>
    /// <param name="onGoToUrlCommand"> Go to URL Command </param>
    public NotificationItem(int id, Dictionary<string, object> paramsDictionary, string icon, string title, string content, string url, Action<int> onDeleteCommand, Action onGoToUrlCommand)
    {
      this.date = DateTime.Now;
      this.isZNotification = true;

      this.id = id;
      this.paramsDictionary = paramsDictionary;

      this.icon = icon;
      this.title = title;
      // Title and content start as the raw keys. Their setters raise PropertyChanged, which
      // ObservableList turns into a Replace.
      this.TitleString = title;

      this.content = content;
      this.ContentString = content;

      this.link = url;
      // The command parameter must be an int; any other type throws InvalidCastException.
      this.deleteCommand = new RelayCommand(_ => true, p => onDeleteCommand((int)p));
      // Enabled only when the captured url is non-blank and is not the name of
      // MethodsFromTabsController.None.
      this.goToUrlCommand = new RelayCommand(_ => !string.IsNullOrWhiteSpace(url) && !url.Equals(Enum.GetName(typeof(MethodsFromTabsController), MethodsFromTabsController.None)), _ => onGoToUrlCommand());
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="notification"> Notification object </param>
    /// <param name="onDeleteCommand"> Delete notification Command </param>
    /// <param name="onGoToUrlCommand"> Go to URL Command </param>
    public NotificationItem(Notification notification, Action<int> onDeleteCommand, Action<BridgeEventArgs> onGoToUrlCommand)
    {
      this.id = notification.Id;
      this.icon = notification.Icon;
      // ToDictionary throws ArgumentException if two parameters share a key.
      this.paramsDictionary = notification.Parameters.ToDictionary<NotificationParameter, string, object>(parameter => parameter.Key, parameter => parameter.Value);
      this.title = notification.Title;
      this.TitleString = notification.Title;
      this.content = notification.Content;
      this.ContentString = notification.Content;
      // Stored in local time so it compares with the DateTime.Now used for local items.
      this.date = notification.Date.ToLocalTime();
      this.link = this.GetFullUrl(notification.BaseUrl, notification.Url, notification.Service);
      this.isZNotification = false;

      this.deleteCommand = new RelayCommand(_ => true, p => onDeleteCommand((int)p));
      // Enablement reads the resolved link, which is empty when the notification had no url.
      this.goToUrlCommand = new RelayCommand(_ => !string.IsNullOrWhiteSpace(this.GetFullUrl()), _ =>
      {
        var eventArgs = new BridgeEventArgs();
        // A link without "http" anywhere is treated as a SolviTec folder item. Any other link opens
        // in the external browser. Both receive the link as their single parameter.
        eventArgs.SetMethod(!this.GetFullUrl().Contains("http") ? MethodsFromTabsController.AddSolviTecFolderItem : MethodsFromTabsController.OpenUrlInExternalBrowser);
        eventArgs.SetParameters(new List<object>()
        {
          this.GetFullUrl()
        });

        onGoToUrlCommand(eventArgs);
      });
    }

    /// <summary>
    /// Get identifier of notification
    /// </summary>
    public int Id
    {
      get { return this.id; }
    }

    /// <summary>
    /// Get type of icon
    /// </summary>
    public string Icon
    {
      get { return this.icon; }
    }

    /// <summary>
    /// Get title of notification
    /// </summary>
    public string GetTitle()
    {
      return this.title;
    }

    /// <summary>
    /// Get content of notification
    /// </summary>
    public string GetContent()
    {
      return this.content;
    }

    /// <summary>
    /// Get date of notification
    /// </summary>
    public DateTime Date
    {
      get { return this.date; }
    }

    /// <summary>
    /// Get URL to go
    /// </summary>
    public string GetFullUrl()
    {
      return this.link;
    }

    /// <summary>
    /// Get Parameters for keys
    /// </summary>
    public Dictionary<string, object> GetParameters()
    {
      return this.paramsDictionary;
    }

    /// <summary>
    /// Checker value if object represents notification created in app
    /// </summary>
    public bool IsLocal()
    {
      return this.isZNotification;
    }

    /// <summary>
    /// Get Title string for localization
    /// </summary>
    public string TitleString
    {
      get
      {
        return this.titleString;
      }
      set
      {
        this.titleString = value;
        this.NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Get Content string for localization
    /// </summary>
    public string ContentString
    {
      get
      {
        return this.contentString;
      }
      set
      {
        this.contentString = value;
        this.NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Get delete notification command
    /// </summary>
    public ICommand DeleteCommand
    {
      get { return this.deleteCommand; }
    }

    /// <summary>
    /// Get go to URL command
    /// </summary>
    public ICommand GoToUrlCommand
    {
      get { return this.goToUrlCommand; }
    }

    #region INotifyPropertyChanged Implementation

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
    {
      this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion

    #region IComparable Implementation
    /// <summary>
    /// Orders by date ascending. A non-NotificationItem argument throws InvalidCastException, and
    /// null throws NullReferenceException.
    /// </summary>
    public int CompareTo(object obj)
    {
      return this.date.CompareTo(((NotificationItem)obj).Date);
    }
    #endregion

    #region PRIVATE
    /// <summary>
    /// A blank url yields an empty link. A url containing "http", or any url from the "external"
    /// service, is kept as is. Otherwise it is joined to baseUrl, so "C:\lib" and "a.stl" give
    /// "C:\lib\a.stl".
    /// </summary>
    private string GetFullUrl(string baseUrl, string url, string service)
    {
      if (string.IsNullOrWhiteSpace(url))
      {
        return string.Empty;
      }

      return url.Contains("http") || service == "external" ? url : Path.Combine(baseUrl, url);
    }
    #endregion
  }
}
