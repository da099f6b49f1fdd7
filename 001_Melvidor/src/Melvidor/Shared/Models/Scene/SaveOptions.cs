/*
 * Options for saving a scene: which stages are complete, which models and supports are hidden by
 * Guid, and whether to close the tab.
 */
using System;
using System.Collections.Generic;

namespace Melvidor.Shared.Models.Scene
{
    public class SaveOptions
    {
        public bool ModelCompleted { get; set; }

        public bool SupportCompleted { get; set; }

        public bool PrintSettingsCompleted { get; set; }

        public bool PreviewCompleted { get; set; }

        public List<Guid> HiddenModels { get; set; }

        public List<Guid> HiddenSupports { get; set; }

        public bool CloseTab { get; set; }
    }
}
