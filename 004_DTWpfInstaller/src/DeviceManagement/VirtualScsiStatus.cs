namespace DeviceManagement
{
    /// <summary>
    /// Status of a device removal; the values are those of DotNetCommon.Utils.ErrorCodes.
    /// </summary>
    public enum VirtualScsiStatus
    {
        VIRTUAL_SCSI_SUCCESS = 0,
        VIRTUAL_SCSI_INSUFFICIENT_RESOURCES = 8,
        VIRTUAL_SCSI_NOT_EXIST = 55,
        VIRTUAL_SCSI_ERROR_REBOOT_REQUIRED = 3010
    }
}
