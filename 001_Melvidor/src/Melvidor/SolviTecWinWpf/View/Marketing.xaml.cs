/*
 * Shows a carousel of four translated pages with clickable pagination dots, advancing on its own
 * every five seconds. Once the control is loaded, SetContext finds the host WelcomeScreen, builds
 * the pages and dots, shows the active page, and starts the timer. _activePage is the one shared
 * cursor. The timer, the arrow buttons and the dots all move it and then call SetContent, which
 * binds the matching page as DataContext and marks the matching dot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using App.Welcome.Models;
using ImageConversion;
using ViewContracts;
using WpfWinFormsInterop;
using Melvidor.View.Implementations;
using Melvidor.SolviTecWinWpf.CustomUIElements.Pagination;

namespace Melvidor.SolviTecWinWpf.View
{
    public partial class Marketing : Border, IWidthAwareModel
    {
        public WelcomeScreen WelcomeScreen { get; private set; }
        private readonly List<PageItem> _pages;
        private int _activePage;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, so page
        /// changes go through the Dispatcher.
        /// </summary>
        private readonly Timer _carouselTimer;
        private bool _isFullWidth;

        public Marketing()
        {
            _pages = new List<PageItem>();

            InitializeComponent();

            _carouselTimer = new Timer(5000);
            _carouselTimer.Elapsed += CarouselTimer_OnElapsed;
            // The WelcomeScreen can only be found once the control sits in the visual tree, so
            // setup waits for Loaded.
            Loaded += (_, _) => SetContext();
            logo.Source = ImageConverter.ToBitmapImage(new ResourceRepository().GetResourceBy("WizardAppLogo"));
        }

        public bool IsFullWidth
        {
            get => _isFullWidth;
            set => _isFullWidth = value;
        }

        public void SetContext()
        {
            // Expects the control to sit in a Grid whose parent is the WelcomeScreen. Any other
            // layout makes these casts throw.
            WelcomeScreen = (WelcomeScreen)((Grid)Parent).Parent;

            LoadCarousel();
            _carouselTimer.Start();
        }

        public void LoadModel()
        {
        }

        private void LoadCarousel()
        {
            LoadPages();
            CreatePagesDotGraphics();
            SetContent();
        }

        private void LoadPages()
        {
            // Id is taken from the current count, so the four pages get Ids 0 to 3, matching their
            // list positions that the next and previous moves rely on.
            _pages.Add(new PageItem
            {
                Id = _pages.Count,
                Title = WelcomeScreen.Translate("NebabCarousel1H1"),
                Description = WelcomeScreen.Translate("NebabCarousel1H2"),
                Image = ImageConverter.ToBitmapImage(new ResourceRepository().GetResourceBy("NebabCarousel1Img"))
            });
            _pages.Add(new PageItem
            {
                Id = _pages.Count,
                Title = WelcomeScreen.Translate("NebabCarousel2H1"),
                Description = WelcomeScreen.Translate("NebabCarousel2H2"),
                Image = ImageConverter.ToBitmapImage(new ResourceRepository().GetResourceBy("NebabCarousel2Img"))
            });
            _pages.Add(new PageItem
            {
                Id = _pages.Count,
                Title = WelcomeScreen.Translate("NebabCarousel3H1"),
                Description = WelcomeScreen.Translate("NebabCarousel3H2"),
                Image = ImageConverter.ToBitmapImage(new ResourceRepository().GetResourceBy("NebabCarousel3Img"))
            });
            _pages.Add(new PageItem
            {
                Id = _pages.Count,
                Title = WelcomeScreen.Translate("NebabCarousel4H1"),
                Description = WelcomeScreen.Translate("NebabCarousel4H2"),
                Image = ImageConverter.ToBitmapImage(new ResourceRepository().GetResourceBy("NebabCarousel4Img"))
            });
        }

        private void CreatePagesDotGraphics()
        {
            // If the dot style cannot be found, no dots are created and the page content still
            // loads.
            var dotStyle = TryFindResource("SliderDotStyle") as Style;

            if (dotStyle is null)
                return;

            // Select is lazy, so each dot reads isFirst as the loop reaches it. Only the first dot
            // is created active, because the flag is cleared after it is added.
            var isFirst = true;

            foreach (var dot in _pages.Select(page => new PaginationDot
            {
                PageId = page.Id,
                IsActive = isFirst,
                Style = dotStyle
            }))
            {
                dot.MouseDown += PageDot_OnMouseDown;
                DotsContainer.Children.Add(dot);
                isFirst = false;
            }
        }

        private void SetContent()
        {
            // Falls back to the first page, and then to an empty PageItem, so the binding never
            // gets null even if the cursor or the list does not match.
            DataContext = _pages.FirstOrDefault(page => page.Id == _activePage) ?? _pages.FirstOrDefault() ?? new PageItem();

            foreach (var element in DotsContainer.Children)
            {
                ((PaginationDot)element).IsActive = ((PaginationDot)element).PageId == _activePage;
            }
        }

        private void PageDot_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is not PaginationDot selectedDot)
                return;

            _activePage = selectedDot.PageId;
            SetContent();
        }

        private void MoveToNextPage()
        {
            // Wraps past the end. With four pages, moving on from Id 3 gives 4, which is above
            // lastPageId 3, so the cursor returns to 0.
            var lastPageId = _pages.Count - 1;
            var newPageId = _activePage + 1;
            _activePage = newPageId;

            if (lastPageId < newPageId)
            {
                _activePage = 0;
            }

            // Invoke runs SetContent on the UI thread, since this method is also reached from the
            // timer thread.
            Dispatcher.Invoke(SetContent);
        }

        private void MoveToPreviousPage()
        {
            var newPageId = _activePage - 1;
            _activePage = newPageId;

            // Wraps before the start. Moving back from 0 gives -1, so the cursor goes to the last
            // page, Id 3 with four pages.
            if (newPageId < 0)
            {
                _activePage = _pages.Count - 1;
            }

            Dispatcher.Invoke(SetContent);
        }

        private void CarouselTimer_OnElapsed(object sender, ElapsedEventArgs e)
        {
            MoveToNextPage();
        }

        private void Right_OnClick(object sender, RoutedEventArgs e)
        {
            // The timer is restarted through InteropExtensions before the move, as with the left
            // arrow.
            InteropExtensions.RestartTimer(_carouselTimer);
            MoveToNextPage();
        }

        private void Left_OnClick(object sender, RoutedEventArgs e)
        {
            InteropExtensions.RestartTimer(_carouselTimer);
            MoveToPreviousPage();
        }

        private void Logo_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops it from bubbling to parent elements before the
            // website is opened.
            e.Handled = true;
            WelcomeScreen.OpenWebsite();
        }
    }
}
