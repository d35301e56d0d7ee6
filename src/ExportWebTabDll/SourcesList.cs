/*
 * Observable SourceInfo collection, so bound lists update on add or remove.
 */
using System.Collections.ObjectModel;

namespace ExportWebTabDll
{
    public class SourcesList: ObservableCollection<SourceInfo>
    {

        public SourcesList() { }


    }
}
