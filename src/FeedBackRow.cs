/*
 * Holds one feedback field definition as plain properties: a group, a field word, its value type,
 * the meta table it belongs to, whether it can fire an event, the firing condition and the event
 * text. ToString renders it as labelled lines for display, and ConvertToServer copies the
 * properties onto the service-side FeedBackRow so the row can be sent to the patrol service.
 */
namespace K9PatrolManage
{
    public class FeedBackRow
    {
        /// <summary>
        /// Backing fields for the properties below; the setters add no checks, so null strings are
        /// stored as given.
        /// </summary>
        private string strGroupName;
        private string strWord;
        private string strDataType;
        private string strMetaTableName;
        private bool bCanActiveEvent;
        private string strActiveCondition;
        private string strEventWord;

        public string GroupName 
        {
            get
            {
                return this.strGroupName;
            }

            set
            {
                this.strGroupName = value;
            }
        }

        public string Word
        {
            get
            {
                return this.strWord;
            }

            set
            {
                this.strWord = value;
            }
        }

        public string DataType
        {
            get
            {
                return this.strDataType;
            }

            set
            {
                this.strDataType = value;
            }
        }

        public string MetaTableName
        {
            get
            {
                return this.strMetaTableName;
            }

            set
            {
                this.strMetaTableName = value;
            }
        }

        public bool CanActiveEvent
        {
            get
            {
                return this.bCanActiveEvent;
            }

            set
            {
                this.bCanActiveEvent = value;
            }
        }

        public string ActiveCondition
        {
            get
            {
                return this.strActiveCondition;
            }

            set
            {
                this.strActiveCondition = value;
            }
        }

        public string EventWord
        {
            get
            {
                return this.strEventWord;
            }

            set
            {
                this.strEventWord = value;
            }
        }

        /// <summary>
        /// Builds seven CRLF-ended lines labelled in Chinese as group name, field name, value type,
        /// owning plan, trigger event, trigger condition and event description; null strings other
        /// than ActiveCondition print as empty text, and CanActiveEvent prints as True or False.
        /// </summary>
        public override string ToString()
        {
            // ActiveCondition must be set before calling, since Replace is called on it; each '|'
            // in it shows as a space, so a condition "a|b" reads "a b".
            string attrInfo = "分组名称:" + this.GroupName + "\r\n" +
                              "字段名:" + this.Word + "\r\n" +
                              "值类型:" + this.DataType + "\r\n" +
                              "所属计划:" + this.MetaTableName + "\r\n" +
                              "触发事件:" + this.CanActiveEvent + "\r\n" +
                              "触发条件:" + this.ActiveCondition.Replace('|', ' ') + "\r\n" +
                              "事件描述:" + this.EventWord + "\r\n";

            return attrInfo;
        }

        /// <summary>
        /// Copies the client row onto a new service proxy row one property at a time; the client
        /// must not be null, and a property added to either type must also be added here.
        /// </summary>
        public static K9PatrolManage.PatrolServices.FeedBackRow ConvertToServer(K9PatrolManage.FeedBackRow client)
        {
            K9PatrolManage.PatrolServices.FeedBackRow server = new K9PatrolManage.PatrolServices.FeedBackRow();
            server.GroupName = client.GroupName;
            server.ActiveCondition = client.ActiveCondition;
            server.CanActiveEvent = client.CanActiveEvent;
            server.DataType = client.DataType;
            server.EventWord = client.EventWord;
            server.MetaTableName = client.MetaTableName;
            server.Word = client.Word;
            server.EventWord = client.EventWord;
            return server;
        }
    }
}
