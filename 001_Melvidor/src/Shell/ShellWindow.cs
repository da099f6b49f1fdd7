/*
 * Gives a custom-chrome WPF window its look from a theme template. OnApplyTemplate looks up named
 * parts, wires their click and mouse handlers, and exposes menus, borders and the close button to
 * callers. Moving and resizing are handed to the OS: the logo rectangle starts DragMove, and each
 * grip rectangle is matched by its name to a resize cursor and a sizing system command. That
 * command is sent through the HwndSource captured once the window handle exists. The window's
 * tunneling mouse move resets the arrow before a grip's bubbling mouse move sets a resize shape.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;
using App.Resources;
using ImageConversion;
using StringResources;
using Melvidor.View.Implementations;
using Window = System.Windows.Window;

namespace Launcher;

public class ShellWindow : Window
{
    private readonly IResourceProvider _resourceRepository;

    private HwndSource? _source;

    private Button? _closeButton;

    /// <summary>
    /// Points the default style key at this type, so the theme style and template keyed by
    /// ShellWindow are applied, and that template supplies the named parts.
    /// </summary>
    static ShellWindow()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ShellWindow),
            new FrameworkPropertyMetadata(typeof(ShellWindow)));
    }

    public ShellWindow()
    {
        _resourceRepository = new ResourceRepository();

        Background = new ImageBrush((ImageSource) ImageConverter.ToBitmapImage(_resourceRepository.GetResourceBy(StringTable.GetMessage(13552))))
        {
            // Tiles the background image in absolute 72 by 73 unit cells, with FlipXY mirroring
            // neighbouring tiles.
            Viewport = new Rect(0, 0, 72, 73),
            ViewportUnits = BrushMappingMode.Absolute,
            TileMode = TileMode.FlipXY
        };

        // PreviewMouseMove tunnels from the window down, so this handler runs before a grip's
        // bubbling MouseMove on each move.
        PreviewMouseMove += OnWindowPreviewMouseMove;
    }

    public Menu? MenuLeft { get; private set; }

    public Menu? MenuRight { get; private set; }

    public Menu? NotificationMenu { get; private set; }

    public Menu? UserMenu { get; private set; }

    public Button? GetCloseButton()
    {
        return _closeButton;
    }

    private void SetCloseButton(Button? button)
    {
        _closeButton = button;
    }

    public RowDefinition? MenuBar { get; private set; }

    public Border? TopBorder1 { get; private set; }

    public Border? TopBorder2 { get; private set; }

    /// <summary>
    /// Each part is optional; a part that is missing or of the wrong type leaves its property or
    /// close button null and adds no handler.
    /// </summary>
    public override void OnApplyTemplate()
    {
        if (GetTemplateChild(StringTable.GetMessage(13618)) is Button siteAddresButton)
        {
            siteAddresButton.Click += ButtonSiteAdres;
        }

        if (GetTemplateChild(StringTable.GetMessage(13642)) is Rectangle logo)
        {
            logo.PreviewMouseDown += LogoRectCaptureMouseDown;
        }

        // Only Rectangle children of this grid become resize grips, and they are told apart later
        // by their Name.
        if (GetTemplateChild(StringTable.GetMessage(13672)) is Grid grid)
        {
            foreach (var child in grid.Children)
            {
                if (child is Rectangle rect2)
                {
                    rect2.PreviewMouseDown += OnResizeGripPreviewMouseDown;
                    rect2.MouseMove += OnResizeGripMouseMove;
                }
            }
        }

        if (GetTemplateChild(StringTable.GetMessage(13696)) is Image logo2)
        {
            logo2.Source =
                (ImageSource) ImageConverter.ToBitmapImage(_resourceRepository.GetResourceBy(StringTable.GetMessage(3388)));
        }

        MenuLeft = GetTemplateChild(StringTable.GetMessage(13708)) as Menu;
        MenuRight = GetTemplateChild(StringTable.GetMessage(13728)) as Menu;
        SetCloseButton(GetTemplateChild(StringTable.GetMessage(13750)) as Button);
        NotificationMenu = GetTemplateChild(StringTable.GetMessage(13770)) as Menu;
        UserMenu = GetTemplateChild(StringTable.GetMessage(13806)) as Menu;

        MenuBar = GetTemplateChild(StringTable.GetMessage(13826)) as RowDefinition;
        TopBorder1 = GetTemplateChild(StringTable.GetMessage(13844)) as Border;
        TopBorder2 = GetTemplateChild(StringTable.GetMessage(13868)) as Border;

        base.OnApplyTemplate();
    }

    private void ButtonSiteAdres(object sender, RoutedEventArgs e)
    {
        // UseShellExecute is needed so the shell opens the string with its registered handler
        // rather than running it as an executable path.
        Process.Start(new ProcessStartInfo(ResourceStrings.Text01)
        {
            UseShellExecute = true
        });
    }

    private void LogoRectCaptureMouseDown(object sender, MouseButtonEventArgs e)
    {
        // DragMove throws unless the left button is down, so other buttons are ignored here.
        if (Mouse.LeftButton == MouseButtonState.Pressed)
        {
            DragMove();
        }
    }

    protected void OnResizeGripPreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        var modeStr = (sender as Rectangle)!.Name;

        if (modeStr == StringTable.GetMessage(13892))
        {
            Cursor = Cursors.SizeNS;
            ResizeWindow(ResizeDirection.Top);
        }
        else if (modeStr == StringTable.GetMessage(13902))
        {
            Cursor = Cursors.SizeNS;
            ResizeWindow(ResizeDirection.Bottom);
        }
        else if (modeStr == StringTable.GetMessage(13918))
        {
            Cursor = Cursors.SizeWE;
            ResizeWindow(ResizeDirection.Left);
        }
        else if (modeStr == StringTable.GetMessage(13930))
        {
            Cursor = Cursors.SizeWE;
            ResizeWindow(ResizeDirection.Right);
        }
        else if (modeStr == StringTable.GetMessage(13944))
        {
            Cursor = Cursors.SizeNWSE;
            ResizeWindow(ResizeDirection.LeftTop);
        }
        else if (modeStr == StringTable.GetMessage(13962))
        {
            Cursor = Cursors.SizeNESW;
            ResizeWindow(ResizeDirection.RightTop);
        }
        else if (modeStr == StringTable.GetMessage(13982))
        {
            Cursor = Cursors.SizeNESW;
            ResizeWindow(ResizeDirection.LeftBottom);
        }
        else if (modeStr == StringTable.GetMessage(14006))
        {
            Cursor = Cursors.SizeNWSE;
            ResizeWindow(ResizeDirection.RightBottom);
        }
    }

    /// <summary>
    /// Values are 1 to 8 in a different order from the declarations, for example LeftTop is 4 and
    /// Bottom is 6. ResizeWindow adds them to the system command code, so changing them changes the
    /// requested sizing edge.
    /// </summary>
    private enum ResizeDirection
    {
        Left = 1,
        Right,
        Top,
        Bottom = 6,
        RightBottom = 8,
        RightTop = 5,
        LeftBottom = 7,
        LeftTop = 4
    }

    private void ResizeWindow(ResizeDirection direction)
    {
        // Sends WM_SYSCOMMAND (0x112) with SC_SIZE (0xF000, 61440) plus the direction; RightBottom
        // gives 61448. _source is null until OnInit runs, so this needs the window handle to
        // exist.
        SendMessage(_source!.Handle, 0x112, 61440 + (int) direction, IntPtr.Zero);
    }

    /// <summary>
    /// Uses the same name-to-cursor mapping as the mouse-down handler. Because it runs after the
    /// window's preview handler, hovering a grip shows the resize cursor instead of the arrow.
    /// </summary>
    protected void OnResizeGripMouseMove(object sender, MouseEventArgs e)
    {
        var name = (sender as Rectangle)!.Name;

        if (name == StringTable.GetMessage(13892))
        {
            Cursor = Cursors.SizeNS;
        }
        else if (name == StringTable.GetMessage(13902))
        {
            Cursor = Cursors.SizeNS;
        }
        else if (name == StringTable.GetMessage(13918))
        {
            Cursor = Cursors.SizeWE;
        }
        else if (name == StringTable.GetMessage(13930))
        {
            Cursor = Cursors.SizeWE;
        }
        else if (name == StringTable.GetMessage(13944))
        {
            Cursor = Cursors.SizeNWSE;
        }
        else if (name == StringTable.GetMessage(13962))
        {
            Cursor = Cursors.SizeNESW;
        }
        else if (name == StringTable.GetMessage(13982))
        {
            Cursor = Cursors.SizeNESW;
        }
        else if (name == StringTable.GetMessage(14006))
        {
            Cursor = Cursors.SizeNWSE;
        }
    }

    /// <summary>
    /// While the left button is held, the cursor is left alone, so the resize cursor stays during a
    /// drag.
    /// </summary>
    protected void OnWindowPreviewMouseMove(object sender, MouseEventArgs e)
    {
        if (Mouse.LeftButton != MouseButtonState.Pressed)
        {
            Cursor = Cursors.Arrow;
        }
    }

    protected override void OnInitialized(EventArgs e)
    {
        // Subscribes before base.OnInitialized, ahead of the SourceInitialized event that fires
        // once the native handle is created.
        SourceInitialized += OnInit;
        base.OnInitialized(e);
    }

    private void OnInit(object? sender, EventArgs e)
    {
        // The window's presentation source is an HwndSource, and its Handle is the target of the
        // sizing message.
        _source = (HwndSource) PresentationSource.FromVisual(this)!;
    }

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern nint SendMessage(nint hWnd, uint msg, IntPtr wp, IntPtr lp);
}
