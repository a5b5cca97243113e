/*
 * Declares the nested types and shared static state of mainform used by its split and merge work:
 * settings structs for each operation, an item class per queued file, enums for page modes,
 * results and thread notifications, and the delegate that carries a notification with a task
 * index. The task lists, working and abort flags and progress counters are static, so every
 * mainform instance and every thread that touches them sees the same values.
 */
using System.Collections;
using System.Windows.Forms;

namespace pdfsm
{
    /// <summary>
    /// Description of mainform.
    /// </summary>
    public partial class mainform : System.Windows.Forms.Form
    {
        /// <summary>
        /// Explicit values make trNone zero, so a new threadTaskItem's result starts as trNone.
        /// </summary>
        public enum taskResult
        {
            trNone = 0x0,
            trSuccess = 0x1,
            trFailed = 0x2
        }

       
       
        /// <summary>
        /// A struct, so a copy shares the customizePages list by reference rather than copying its
        /// contents, and a default instance has that list null.
        /// </summary>
        public struct tsplitsettings
        {
            public tsplitpagemode split_page_mode;
            public int split_page_interval;
            public ArrayList customizePages;
            public bool viewOptions_bookmarks;
            public tpageInfoitems pageInfoItems;
            public bool keepOriginalInfo;
        }



        /// <summary>
        /// A class, not a struct, so an item held in an ArrayList can have percent, result or
        /// error_text changed in place without being copied back.
        /// </summary>
        private class threadTaskItem
        {
            public string filename;
            public string outputDirPath;
            public string filePassword;
            public int percent;
            public bool ignore;

            public taskResult result;
            public string error_text;
            public ListViewItem listviewitemObj;


        }

        /// <summary>
        /// Untyped lists; readers must cast each element back to its real type.
        /// </summary>
        static private ArrayList m_splitTaskList = new ArrayList();
        static private ArrayList m_mergeTaskList = new ArrayList();
        
        static bool g_merge_threadWorking = false;
        static bool g_split_threadWorking = false;
        static bool g_split_threadAbortReq = false;
        static bool g_merge_threadAbortReq = false;

        static bool g_last_parse_customizepage_result = false;

        static int m_max_update_files = 50;
        static int g_splitfile_progress_index = 0;
        static int g_splitfile_progress_total = 0;
        static int g_mergefile_progress_index = 0;
        static int g_mergefile_progress_total = 0;

        public enum TThreadType
        {
            ttSplit,
            ttMerge
        }


        public enum tsplitpagemode
        {
            spEveryPage,
            spEvenPage,
            spOddPage,
            spSpecifyInterval,
            spCustomize
        };

        public enum tthreadnotifytype
        {
            tntStart,
            tntStatusChanged,
            tntFinished,
            tntAllFinished,
            tntUserAbort
        };

        /// <summary>
        /// Carries the notification kind and the index of the task it concerns.
        /// </summary>
        public delegate void tworksThreadEventDelegate(tthreadnotifytype eventtype, int taskIndex);


        /// <summary>
        /// 文档页码信息
        /// </summary>
        public struct tpagesitem
        {
            /// <summary>
            /// startIndex and endIndex bound a page range; subPages is an untyped list that is null
            /// in a default instance.
            /// </summary>
            public int startIndex;
            public int endIndex;
            public ArrayList subPages;
        };

        /// <summary>
        /// PDF文件参数
        /// </summary>
        public enum tmergePagemode
        {
            mpEveryPage,
            mpCustomize
        }
        public struct tmergeSettings
        {
            public tmergePagemode page_mode;
            public ArrayList customizePages;
            public tpageInfoitems pageInfoItems;
        }
        public struct tpageInfoitems
        {
            public string Author;
            public string Keywords;
            public string Subject;
            public string Title;
            /// <summary>
            /// Dates are kept as plain strings, so nothing here parses or checks their format.
            /// </summary>
            public string CreationDate;
            public string ModDate;
        }
        

    }
}
