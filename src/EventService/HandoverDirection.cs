using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using K9PatrolManage.EventService;
using MapGISClientControl;
using SessionManage;

namespace K9PatrolManage.EventService
{
    /// <summary>
    /// 人工计算工作流工作转办枚举
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "HandoverDirection", Namespace = "http://schemas.datacontract.org/2004/07/MapgisEgov.WorkFlowDotNet")]
    public enum HandoverDirection
    {

        [EnumMemberAttribute()]
        Forward = 1,

        [EnumMemberAttribute()]
        Local = 0,

        [EnumMemberAttribute()]
        Back = -1,

        [EnumMemberAttribute()]
        ReturnToWin = -4,

        [EnumMemberAttribute()]
        WinToReturn = 4,

        [EnumMemberAttribute()]
        Allocate = 2,

        [EnumMemberAttribute()]
        BackToAllocate = -2,

        [EnumMemberAttribute()]
        DrawBack = -3,

        [EnumMemberAttribute()]
        InToSubFlow = 5,

        [EnumMemberAttribute()]
        OutFromSubFlow = -5,
    }
}
