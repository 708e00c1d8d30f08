/*
 * Holds one event's owning flow ID and its description text as plain get/set pairs, with a
 * ToString that renders both for display.
 */
using C1.Silverlight.DataGrid;
using System.Windows;
using System.ServiceModel;
using System.Windows.Controls;
using MapGISClientControl;
using K9PatrolManage.PatrolServices;
using SessionManage;
using K9PatrolManage.EventService;
using System.Windows.Browser;

namespace K9PatrolManage
{
    public class EventWordRow
    {
        private int flowID;
        /// <summary>
        /// 事件所属流程ID
        /// </summary>
        public int FlowID
        {
            get
            {
                return flowID;
            }
            set
            {
                flowID = value;
            }
        }

        private string eventWord;
        /// <summary>
        /// 事件描述
        /// </summary>
        public string EventWord
        {
            get
            {
                return eventWord;
            }
            set
            {
                eventWord = value;
            }
        }

        public override string ToString()
        {
            // Builds two labelled lines, each ending in CRLF; FlowID 3 and EventWord "leak" give
            // "所属流程ID:3\r\n事件描述:leak\r\n", and a null EventWord simply adds nothing after its
            // label.
            return "所属流程ID:" + FlowID + "\r\n事件描述:" + EventWord + "\r\n";
        }
       
    }
}
