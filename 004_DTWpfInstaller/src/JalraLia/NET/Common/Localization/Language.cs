namespace JalraLia.NET.Common.Localization
{
    /// <summary>
    /// A language library found in the Lang folder: its LCID, names and file.
    /// </summary>
    public class Language
    {
        public uint LCID { get; set; }
        public string Name { get; set; }
        public string NativeName { get; set; }
        public string LibName { get; set; }
    }
}
