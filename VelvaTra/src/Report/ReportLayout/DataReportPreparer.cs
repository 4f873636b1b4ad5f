/*
 * Builds one ItemReportData row per given item, in the given order, and loads images from disk.
 * Category and state names are read once per call into dictionaries, but pictures with ReportPrint
 * set are queried item by item.
 */
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra.Report.ReportLayout
{
    /// <summary>Turns items into the rows a report prints.</summary>
    public class DataReportPreparer
    {
        public List<ItemReportData> PrepareData(List<ItemEntity> items)
        {
            using AppDBContext context = new();
            Dictionary<int, string> categories = context.Category.ToDictionary(c => c.Id, c => c.Name);
            Dictionary<int, string> states = context.States.ToDictionary(s => s.Id, s => s.Name);
            List<ItemReportData> data = new();
            foreach (ItemEntity item in items)
            {
                List<PictureEntity> pictures = context.Pictures.Where(p => p.ItemId == item.Id && p.ReportPrint).ToList();
                // An id with no matching record gives a null name, and a null StateId gives a null
                // StateName; for example, CategoryId 4 with no category 4 prints no category name.
                data.Add(new ItemReportData
                {
                    Id = item.Id,
                    Name = item.Name,
                    Number = item.Number,
                    Description = item.Description,
                    CategoryName = categories.TryGetValue(item.CategoryId, out string category) ? category : null,
                    StateName = item.StateId.HasValue && states.TryGetValue(item.StateId.Value, out string state) ? state : null,
                    Count = item.Count,
                    Price = item.Price,
                    PriceDescription = item.PriceDescription,
                    Keywords = item.Keywords,
                    Anotation = item.Anotation,
                    AcquisitionDate = item.AcquisitionDate,
                    AcquisitionDescription = item.AcquisitionDescription,
                    List1 = item.List1,
                    List2 = item.List2,
                    List3 = item.List3,
                    List4 = item.List4,
                    List5 = item.List5,
                    CreateDate = item.CreateDate,
                    MainImage = LoadImage(item.MainImagePath),
                    Pictures = pictures.Select(p => LoadImage(p.ImagePath)).Where(i => i != null).ToList(),
                });
            }
            return data;
        }

        /// <summary>A picture stored under the picture folder, or null where it cannot be read.</summary>
        private static Image LoadImage(string relativePath)
        {
            // Stored paths are relative to Core.Instance.PicturePath; a null or empty path or a
            // missing file yields null instead of an error.
            string path = string.IsNullOrEmpty(relativePath) ? null : Path.Combine(Core.Instance.PicturePath, relativePath);
            if (path == null || !File.Exists(path))
            {
                return null;
            }
            try
            {
                using FileStream stream = File.OpenRead(path);
                // Image.FromStream needs its stream for the whole life of the image, so the image
                // is copied into a new Bitmap that stays usable after the file stream closes here.
                return new Bitmap(Image.FromStream(stream));
            }
            catch (ArgumentException)
            {
                // Data that GDI+ cannot read as an image throws ArgumentException, so such a file
                // counts as no image; in Pictures it is then dropped by the null filter.
                return null;
            }
        }
    }
}
