using JalraLia.NET.Common.Localization;
using FileTransfer;
using System;


namespace ObneVik.Preferences.ViewModel
{
    /// <summary>
    /// Struct that defines the properties and fields that represent a DTU device that holds information regarding authorisation status of another device
    /// </summary>
    public struct AuthDevice
    {
        #region Properties
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The ID of the DTU device.</value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the user friendly name of the device
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the browse access level.
        /// </summary>
        /// <value>The browse access level and identifier for the access level given</value>
        public eAccessLevel BrowseAccessLevel { get; set; }

        /// <summary>
        /// Gets or sets the transfer access level.
        /// </summary>
        /// <value>The transfer access level AND The identifier for the access level given</value>
        public eAccessLevel TransferAccessLevel { get; set; }
        /// <summary>
        /// transfer status label
        /// </summary>
        /// <value>
        /// The transfer localizable status.
        /// </value>
        public Localizable TransferLocalizableStatus
        {
            get
            {
                // Each transfer access level maps to a fixed localized status text, and the browse
                // status uses the same mapping.
                switch (TransferAccessLevel)
                {
                    case eAccessLevel.eAccessNone:
                        // No access granted yet and access denied map to different texts, so the
                        // user can tell an undecided device from one that was refused.
                        return new Localizable(6503);

                    case eAccessLevel.eAccessDenied:
                        return new Localizable(6252);

                    case eAccessLevel.eAccessAllowed:
                        return new Localizable(6502);

                    default:
                        // Any access level other than none, denied or allowed throws here, so a
                        // new enum member must get its own case, or reading this status will fail.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Browse status label
        /// </summary>
        /// <value>
        /// The browse localizable status.
        /// </value>
        public Localizable BrowseLocalizableStatus
        {
            get
            {
                // This mapping must stay identical to the one for transfer status so that both
                // columns show the same wording for the same level.
                switch (BrowseAccessLevel)
                {
                    case eAccessLevel.eAccessNone:
                        return new Localizable(6503);

                    case eAccessLevel.eAccessDenied:
                        return new Localizable(6252);

                    case eAccessLevel.eAccessAllowed:
                        return new Localizable(6502);

                    default:
                        // An unknown browse level throws for the same reason as the transfer
                        // status.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        #endregion
    }
}
