using System.Collections.Generic;

namespace Media
{
    /// <summary>
    /// The cut tasks of one audio file.
    /// </summary>
    public class CutTaskStore
    {
        public string CurrentFileName;

        public List<ConvertResult> CutTasks = new List<ConvertResult>();
    }
}
