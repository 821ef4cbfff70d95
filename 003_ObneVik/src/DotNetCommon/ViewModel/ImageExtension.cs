/*
 * Wraps one supported file type for display. The constructor asks the daemon engine's file
 * association manager for the type's text and for whether the type is currently associated, which
 * becomes Checked, and ExtName adds an optional description to that text.
 */
using System.Diagnostics.CodeAnalysis;
using System;
using DotNetCommon.Utils;
using UacHelper.SharedClasses;

namespace DotNetCommon.ViewModel
{
    public class ImageExtension : ImageExtensionBase
    {
        public ImageExtension(EngineLib.SupportedFileType fileType, string description = null)
        {
            this._description = description;
            this.FileType     = fileType;

            EngineHelper.DaemonEngine.GetFileAssociationManager().FileAssociationToString(fileType, out _extName);
            Checked = Convert.ToBoolean(EngineHelper.DaemonEngine.GetFileAssociationManager().IsFileAssociated(fileType));
        }

        public string ExtName
        {
            get
            {
                // A null or empty description gives the bare text; otherwise text "X" with
                // description "Y" gives "X Y".
                if (string.IsNullOrEmpty(_description))
                {
                    return _extName;
                }

                return _extName + " " + _description;
            }
        }
    }
}
