namespace K9PatrolManage.EventService {
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EventService.IEventService")]
    public interface IEventService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/GetUndoingEvents", ReplyAction="http://tempuri.org/IEventService/GetUndoingEventsResponse")]
        System.IAsyncResult BeginGetUndoingEvents(string userID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<EventInfo> EndGetUndoingEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/GetAllDoneEvents", ReplyAction="http://tempuri.org/IEventService/GetAllDoneEventsResponse")]
        System.IAsyncResult BeginGetAllDoneEvents(string userID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DoneEvent> EndGetAllDoneEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/GetDetailByCaseNo", ReplyAction="http://tempuri.org/IEventService/GetDetailByCaseNoResponse")]
        System.IAsyncResult BeginGetDetailByCaseNo(string caseNo, System.AsyncCallback callback, object asyncState);
        
        Detail EndGetDetailByCaseNo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/UpdateEventDetailOrRoad", ReplyAction="http://tempuri.org/IEventService/UpdateEventDetailOrRoadResponse")]
        System.IAsyncResult BeginUpdateEventDetailOrRoad(string caseNo, string detail, string road, System.AsyncCallback callback, object asyncState);
        
        bool EndUpdateEventDetailOrRoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/DeleteEventByCaseNo", ReplyAction="http://tempuri.org/IEventService/DeleteEventByCaseNoResponse")]
        System.IAsyncResult BeginDeleteEventByCaseNo(string caseNo, System.AsyncCallback callback, object asyncState);
        
        bool EndDeleteEventByCaseNo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/GetFlowNamesByUserID", ReplyAction="http://tempuri.org/IEventService/GetFlowNamesByUserIDResponse")]
        System.IAsyncResult BeginGetFlowNamesByUserID(int userID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<string, int> EndGetFlowNamesByUserID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/AddEvent", ReplyAction="http://tempuri.org/IEventService/AddEventResponse")]
        System.IAsyncResult BeginAddEvent(CaseInfo caseInfo, System.AsyncCallback callback, object asyncState);
        
        string EndAddEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/GetAllDoingEvents", ReplyAction="http://tempuri.org/IEventService/GetAllDoingEventsResponse")]
        System.IAsyncResult BeginGetAllDoingEvents(int userID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DoneEvent> EndGetAllDoingEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/GetStepHandoverInfo", ReplyAction="http://tempuri.org/IEventService/GetStepHandoverInfoResponse")]
        System.IAsyncResult BeginGetStepHandoverInfo(long id, System.AsyncCallback callback, object asyncState);
        
        StepHandoverInfo EndGetStepHandoverInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/GetStepHandoverToUsers", ReplyAction="http://tempuri.org/IEventService/GetStepHandoverToUsersResponse")]
        System.IAsyncResult BeginGetStepHandoverToUsers(long id, HandoverDirection direction, bool filter, string option, int backID, System.AsyncCallback callback, object asyncState);
        
        MapGISClientControl.MemberRuntime.TreeNodeSerializable EndGetStepHandoverToUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/HandoverCase", ReplyAction="http://tempuri.org/IEventService/HandoverCaseResponse")]
        System.IAsyncResult BeginHandoverCase(int id, int userID, HandoverDirection direction, string option, System.Collections.Generic.List<ActivityAndUserPolymer> au, System.AsyncCallback callback, object asyncState);
        
        string EndHandoverCase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEventService/ArchiveCase", ReplyAction="http://tempuri.org/IEventService/ArchiveCaseResponse")]
        System.IAsyncResult BeginArchiveCase(string caseNo, System.AsyncCallback callback, object asyncState);
        
        void EndArchiveCase(System.IAsyncResult result);
    }
}
