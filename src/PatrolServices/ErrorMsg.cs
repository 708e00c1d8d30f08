namespace K9PatrolManage.PatrolServices {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorMsg", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService")]
    public enum ErrorMsg : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserIsLogOff = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GpsReportSuccess = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GpsReortFalse = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdatePhoneStateSuccess = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdatePhoneStateFalse = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBOperError = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EventReportSuccess = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EventReportFlase = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EventFedBackSuccess = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EventFedBackFalse = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PointCheckSuccess = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValvePointCheckSuccess = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValvePointCheckFalse = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AttReportSuccess = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AttReportFalse = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BreakSearchFalse = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BreakSearchSuccess = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ErrorUnKnow = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GetMsgSuccess = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 20,
    }
}
