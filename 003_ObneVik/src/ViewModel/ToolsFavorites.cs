using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using JalraLia.NET.Common.Utils;
using DotNetCommon.Utils;

namespace ObneVik.ViewModel
{
    /// <summary>
    /// Only Id is marked as a data member, so each favorite is written as a JSON object holding
    /// just its Id.
    /// </summary>
    [DataContract]
    public class FavoriteItem
    {
        [DataMember]
        public int Id { get; set; }

        public FavoriteItem(int id)
        {
            this.Id = id;
        }
    }

    public class ToolsFavorites
    {
        public static string GetFavoritesPath()
        {
            // The file sits in the common application data folder, which is shared by all users.
            // The folders are not created here, so if they are missing Save catches the exception
            // and returns false.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JalraLia", "DAEMON Tools Ultra", "Favorites.dat");
        }

        public bool Add(int id)
        {
            // There is no duplicate check, so adding the same id twice stores two entries.
            this.ToolsList.Add(new FavoriteItem(id));
            this.SendFavoritesAnalytics();
            return this.Save();
        }

        public bool Delete(int id)
        {
            // If no item matches, FirstOrDefault gives null and Remove returns false without
            // throwing. The unchanged list is still saved.
            this.ToolsList.Remove(this.ToolsList.FirstOrDefault(item => item.Id == id));
            this.SendFavoritesAnalytics();
            return this.Save();
        }

        private void SendFavoritesAnalytics()
        {
            // The count last reported is kept in the registry, with 0 as the default. An event is
            // sent only when the count differs. For example, a stored 3 and a current 4 sends "4"
            // and stores 4.
            if(RegistryHelper.GetValue("Analytics", "FavCount", 0) != this._favoritesList.Count)
            {
                SenderGoogleAnalytics.SendMessageEvent("GUI", "QuickAccess", this._favoritesList.Count.ToString(), 0u);
                RegistryHelper.SetValue("Analytics", "FavCount", this._favoritesList.Count);
            }
        }

        public bool IsFavorite(int id)
        {
            return this.ToolsList.FirstOrDefault(item => item.Id == id) != null;
        }

        public bool IsEmpty()
        {
            return this.ToolsList.Count == 0;
        }

        private List<FavoriteItem> _favoritesList;
        public List<FavoriteItem> ToolsList
        {
            // The list is loaded on first access and then cached, so later changes to the file are
            // not seen.
            get { return this._favoritesList ?? (this._favoritesList = this.LoadSaved()); }
        }

        public List<FavoriteItem> LoadSaved()
        {
            try
            {
                DataContractJsonSerializer serializer;
                // A missing file or bad JSON is traced, and an empty list is returned instead.
                string json = File.ReadAllText(GetFavoritesPath());
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                {
                    serializer = new DataContractJsonSerializer(typeof(List<FavoriteItem>));
                    return (List<FavoriteItem>)serializer.ReadObject(stream);
                }
            }
            catch (Exception ex)
            {
                JalraLia.NET.Common.Utils.Tracer.TraceException(ex, "LoadSaved");
            }

            return new List<FavoriteItem>();
        }

        public bool Save()
        {
            try
            {
                DataContractJsonSerializer serializer;
                using (MemoryStream stream = new MemoryStream())
                {
                    serializer = new DataContractJsonSerializer(typeof(List<FavoriteItem>));
                    // This writes the cached list directly, so ToolsList must be read first, as
                    // Add and Delete do. The whole file is replaced each time.
                    serializer.WriteObject(stream, this._favoritesList);
                    byte[] data = stream.ToArray();
                    File.WriteAllText(GetFavoritesPath(), Encoding.UTF8.GetString(data, 0, data.Length));
                    return true;
                }
            }
            catch (Exception ex)
            {
                JalraLia.NET.Common.Utils.Tracer.TraceException(ex, "Save");
            }

            return false;
        }
    }
}
