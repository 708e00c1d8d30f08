// Stand-in for the GIS host's MapGISClientControl.MemberRuntime.TreeNodeSerializable: the tree of
// steps and users that the event service sends for a case handover.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MapGISClientControl.MemberRuntime
{
    [DataContract(Name = "TreeNodeSerializable", Namespace = "http://schemas.datacontract.org/2004/07/MapGISClientControl.MemberRuntime")]
    public class TreeNodeSerializable
    {
        [DataMember]
        public bool? ShowCheckBox { get; set; }

        [DataMember]
        public string Text { get; set; }

        /// <summary>"activityId/userId" for a user node.</summary>
        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public List<TreeNodeSerializable> ChildNodes { get; set; }
    }
}
