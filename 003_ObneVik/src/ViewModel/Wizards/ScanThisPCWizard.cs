/*
 * Builds a two-page wizard made of the folder list page and a progress page. Entering the progress
 * page with Next saves the field states, copies the folder list and starts a background thread.
 * That thread walks each folder tree, adds matching files to the image catalog and logs each one.
 * It reports progress once per top folder and checks IsCanceling between folders and between
 * directories. It commits the catalog when the walk ends without an exception, then calls
 * OnFinished with zero or the HResult of the caught exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using EngineLib;
using ObneVik.ViewModel.Wizards.Pages;

namespace ObneVik.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that searches the chosen folders for images and adds those found to the image
    /// catalog. The search runs on a worker thread when the progress page is entered by pressing
    /// Next.
    /// </summary>
    class ScanThisPCWizard : DTWizardBase
    {
        private ScanPCVM _scanPCVM;
        private ProgressPageVM _progressPageVM;

        public ScanThisPCWizard(DTWizardHostBase wizardModel) : base(wizardModel, ProjectType.ScanThisPC)
        {
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            _scanPCVM = new ScanPCVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateScanPCPage(), _scanPCVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        public override void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            // The page starts afresh (log, progress, cancel) before the worker reports to it.
            base.OnShowPage(pageViewAndModelPair);

            // Only a forward move starts a scan; reaching the page any other way starts nothing.
            if (_progressPageVM == pageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                SaveFieldStates();
                // The thread gets a copy, so later edits of the bound collection cannot change the
                // list being walked.
                var folders = _scanPCVM.Folders.ToList();
                // A background thread does not keep the process alive once the application exits.
                new Thread(() => Scan(folders)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Adds every image file under the folders to the catalog, folder after folder; folders
        /// that cannot be read are passed over.
        /// </summary>
        private void Scan(List<string> folders)
        {
            // The text after the first '|' is the pattern list; for example, "Images|*.mdx;*.iso"
            // gives "*.mdx;*.iso". This parsing runs before the try block.
            var mask = EngineHelper.GetReadImageMask(ImagesType.AllImagesAndVhd).Split('|')[1];
            // Each pattern loses its first character, so "*.iso" becomes ".iso" to match
            // Path.GetExtension. Matching ignores case.
            var extensions = new HashSet<string>(mask.Split(';').Select(e => e.Substring(1)), StringComparer.OrdinalIgnoreCase);
            var result = 0;
            try
            {
                var catalog = BaseApp.daemonEngine.GetImageCatalog();
                for (var i = 0; i < folders.Count && !_progressPageVM.IsCanceling; i++)
                {
                    // An explicit stack gives a depth-first walk without recursion, so very deep
                    // trees cannot overflow the call stack.
                    var pending = new Stack<string>();
                    pending.Push(folders[i]);
                    while (pending.Count > 0 && !_progressPageVM.IsCanceling)
                    {
                        var folder = pending.Pop();
                        // Access-denied and I/O errors skip only this directory. If GetFiles
                        // throws, the subfolders are never pushed, so the whole subtree is
                        // skipped.
                        try
                        {
                            foreach (var file in Directory.GetFiles(folder).Where(f => extensions.Contains(Path.GetExtension(f))))
                            {
                                // Any other exception type, from here or elsewhere in the walk,
                                // ends the whole scan in the outer catch.
                                catalog.AddImage(file);
                                _progressPageVM.OnLogMessage(TMediaProcessLogMessageType.lmtInformation, file);
                            }
                            foreach (var subFolder in Directory.GetDirectories(folder))
                                pending.Push(subFolder);
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                        catch (IOException)
                        {
                        }
                    }
                    // Progress moves per top folder, not per file: with 3 folders the reports are
                    // 33, 66 and 100. It is also reported for a folder whose walk was cancelled.
                    _progressPageVM.OnProgress((i + 1) * 100 / folders.Count);
                }
                // Also reached after a cancel, so images added before the cancel are committed.
                catalog.CommitChanges();
            }
            catch (Exception e)
            {
                result = e.HResult;
                _progressPageVM.OnLogMessage(TMediaProcessLogMessageType.lmtError, e.Message);
            }
            _progressPageVM.OnFinished(result);
        }
    }
}
