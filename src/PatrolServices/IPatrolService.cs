namespace K9PatrolManage.PatrolServices {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PatrolServices.IPatrolService")]
    public interface IPatrolService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetPlanListItemFromTableByID", ReplyAction="http://tempuri.org/IPatrolService/GetPlanListItemFromTableByIDResponse")]
        System.IAsyncResult BeginGetPlanListItemFromTableByID(string tableName, int id, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetPlanListItemFromTableByID(out string ItemDetail, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetMetaTypePlans", ReplyAction="http://tempuri.org/IPatrolService/GetMetaTypePlansResponse")]
        System.IAsyncResult BeginGetMetaTypePlans(System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetMetaTypePlans(out System.Collections.Generic.List<PTMTTBL> metaTypePlans, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetRowPlanDetail", ReplyAction="http://tempuri.org/IPatrolService/GetRowPlanDetailResponse")]
        System.IAsyncResult BeginGetRowPlanDetail(string tableName, int id, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetRowPlanDetail(out System.Collections.Generic.List<TableColumn> rowPlanDetail, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetRowPlanFeedBack", ReplyAction="http://tempuri.org/IPatrolService/GetRowPlanFeedBackResponse")]
        System.IAsyncResult BeginGetRowPlanFeedBack(string tableName, int id, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetRowPlanFeedBack(out System.Collections.Generic.List<FeedBackRow> feedBackDetail, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetPlanFeedBack", ReplyAction="http://tempuri.org/IPatrolService/GetPlanFeedBackResponse")]
        System.IAsyncResult BeginGetPlanFeedBack(string tableName, int id, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetPlanFeedBack(out System.Collections.Generic.List<FeedBackRow> feedBackDetail, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/ImportRowPlanToTable", ReplyAction="http://tempuri.org/IPatrolService/ImportRowPlanToTableResponse")]
        System.IAsyncResult BeginImportRowPlanToTable(string tableName, string receivedPlans, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndImportRowPlanToTable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/DeleteRowPlanFromTable", ReplyAction="http://tempuri.org/IPatrolService/DeleteRowPlanFromTableResponse")]
        System.IAsyncResult BeginDeleteRowPlanFromTable(string tableName, System.Collections.Generic.List<int> rowPlanIDs, string AreaType, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndDeleteRowPlanFromTable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/AssignPointRowPlan", ReplyAction="http://tempuri.org/IPatrolService/AssignPointRowPlanResponse")]
        System.IAsyncResult BeginAssignPointRowPlan(string tableName, AssignPointPlan pointPlan, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndAssignPointRowPlan(out int changedRowCount, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetFlowNameCodeList", ReplyAction="http://tempuri.org/IPatrolService/GetFlowNameCodeListResponse")]
        System.IAsyncResult BeginGetFlowNameCodeList(int userID, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetFlowNameCodeList(out System.Collections.Generic.List<FlowNameCode> flows, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/InsertLinePlanRow", ReplyAction="http://tempuri.org/IPatrolService/InsertLinePlanRowResponse")]
        System.IAsyncResult BeginInsertLinePlanRow(LinePlanRow linePlan, System.Collections.Generic.List<LinePoint> LinePoints, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndInsertLinePlanRow(out int pointCount, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetLinePoints", ReplyAction="http://tempuri.org/IPatrolService/GetLinePointsResponse")]
        System.IAsyncResult BeginGetLinePoints(string tableName, int lineID, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetLinePoints(out System.Collections.Generic.List<LinePoint> linePoints, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetAllEventLinkWords", ReplyAction="http://tempuri.org/IPatrolService/GetAllEventLinkWordsResponse")]
        System.IAsyncResult BeginGetAllEventLinkWords(string tableName, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetAllEventLinkWords(out System.Collections.Generic.List<EventLinkWord> linkWords, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetCaseLinks", ReplyAction="http://tempuri.org/IPatrolService/GetCaseLinksResponse")]
        System.IAsyncResult BeginGetCaseLinks(string tableName, int planItemID, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetCaseLinks(out System.Collections.Generic.List<EventLink> eventLinks, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetPointPlanEventLinkInfos", ReplyAction="http://tempuri.org/IPatrolService/GetPointPlanEventLinkInfosResponse")]
        System.IAsyncResult BeginGetPointPlanEventLinkInfos(string tableName, int planItemID, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetPointPlanEventLinkInfos(out string linkInfos, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/DropPlanTypeByName", ReplyAction="http://tempuri.org/IPatrolService/DropPlanTypeByNameResponse")]
        System.IAsyncResult BeginDropPlanTypeByName(string tableName, bool conjunct, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndDropPlanTypeByName(out bool IsDroped, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/ModifyFlowDescription", ReplyAction="http://tempuri.org/IPatrolService/ModifyFlowDescriptionResponse")]
        System.IAsyncResult BeginModifyFlowDescription(FlowNameCode flowNameCode, string operCode, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndModifyFlowDescription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/CreateAreaPlan", ReplyAction="http://tempuri.org/IPatrolService/CreateAreaPlanResponse")]
        System.IAsyncResult BeginCreateAreaPlan(PatrolArea area, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndCreateAreaPlan(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetAreaPlanList", ReplyAction="http://tempuri.org/IPatrolService/GetAreaPlanListResponse")]
        System.IAsyncResult BeginGetAreaPlanList(System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetAreaPlanList(out System.Collections.Generic.List<PatrolArea> areas, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/AssignAreaPlan", ReplyAction="http://tempuri.org/IPatrolService/AssignAreaPlanResponse")]
        System.IAsyncResult BeginAssignAreaPlan(System.Collections.Generic.List<PatrolArea> areas, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndAssignAreaPlan(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/UpdateAreaPlan", ReplyAction="http://tempuri.org/IPatrolService/UpdateAreaPlanResponse")]
        System.IAsyncResult BeginUpdateAreaPlan(PatrolArea area, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndUpdateAreaPlan(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/DeleteAreaPlan", ReplyAction="http://tempuri.org/IPatrolService/DeleteAreaPlanResponse")]
        System.IAsyncResult BeginDeleteAreaPlan(System.Collections.Generic.List<int> areaIDs, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndDeleteAreaPlan(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetAbnormities", ReplyAction="http://tempuri.org/IPatrolService/GetAbnormitiesResponse")]
        System.IAsyncResult BeginGetAbnormities(string abType, System.DateTime endTime, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetAbnormities(out System.Collections.Generic.List<PatrolAbnormity> abnormities, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/DeleteAbnormity", ReplyAction="http://tempuri.org/IPatrolService/DeleteAbnormityResponse")]
        System.IAsyncResult BeginDeleteAbnormity(int abID, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndDeleteAbnormity(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/ManageAbnormity", ReplyAction="http://tempuri.org/IPatrolService/ManageAbnormityResponse")]
        System.IAsyncResult BeginManageAbnormity(PatrolAbnormity abnormity, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndManageAbnormity(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetPatrolManStatistics", ReplyAction="http://tempuri.org/IPatrolService/GetPatrolManStatisticsResponse")]
        System.IAsyncResult BeginGetPatrolManStatistics(System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetPatrolManStatistics(out System.Collections.Generic.List<PatrolManStatistics> statistics, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/CommitTraceDelete", ReplyAction="http://tempuri.org/IPatrolService/CommitTraceDeleteResponse")]
        System.IAsyncResult BeginCommitTraceDelete(int patrolerID, System.Collections.Generic.List<TracePoint> points, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndCommitTraceDelete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/AddPatrolMen", ReplyAction="http://tempuri.org/IPatrolService/AddPatrolMenResponse")]
        System.IAsyncResult BeginAddPatrolMen(PatrolMenMod pmen, string ploginname, string ppwd, int deptid, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndAddPatrolMen(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/UploadPatrolManPhoto", ReplyAction="http://tempuri.org/IPatrolService/UploadPatrolManPhotoResponse")]
        System.IAsyncResult BeginUploadPatrolManPhoto(string userlogname, string userguid, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndUploadPatrolManPhoto(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/DownloadPatrolManPhoto", ReplyAction="http://tempuri.org/IPatrolService/DownloadPatrolManPhotoResponse")]
        System.IAsyncResult BeginDownloadPatrolManPhoto(string userlogname, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndDownloadPatrolManPhoto(out string path, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/EditPatrolMen", ReplyAction="http://tempuri.org/IPatrolService/EditPatrolMenResponse")]
        System.IAsyncResult BeginEditPatrolMen(PatrolMenMod pmen, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndEditPatrolMen(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/DelPatrolMen", ReplyAction="http://tempuri.org/IPatrolService/DelPatrolMenResponse")]
        System.IAsyncResult BeginDelPatrolMen(int nPTMen_ID, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndDelPatrolMen(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetPatrolMen", ReplyAction="http://tempuri.org/IPatrolService/GetPatrolMenResponse")]
        System.IAsyncResult BeginGetPatrolMen(System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetPatrolMen(out System.Collections.Generic.List<PatrolMenMod> patrolmens, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetPatrolMen_BY_ID", ReplyAction="http://tempuri.org/IPatrolService/GetPatrolMen_BY_IDResponse")]
        System.IAsyncResult BeginGetPatrolMen_BY_ID(int nPTMen_ID, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetPatrolMen_BY_ID(out PatrolMenMod patrolmen, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/AddPhone", ReplyAction="http://tempuri.org/IPatrolService/AddPhoneResponse")]
        System.IAsyncResult BeginAddPhone(PhoneMod phone, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndAddPhone(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/EditPhone", ReplyAction="http://tempuri.org/IPatrolService/EditPhoneResponse")]
        System.IAsyncResult BeginEditPhone(PhoneMod phone, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndEditPhone(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/DelPhone", ReplyAction="http://tempuri.org/IPatrolService/DelPhoneResponse")]
        System.IAsyncResult BeginDelPhone(int nPhoneId, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndDelPhone(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetPhone", ReplyAction="http://tempuri.org/IPatrolService/GetPhoneResponse")]
        System.IAsyncResult BeginGetPhone(System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetPhone(out System.Collections.Generic.List<PhoneMod> phones, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/SetPatrolPhone", ReplyAction="http://tempuri.org/IPatrolService/SetPatrolPhoneResponse")]
        System.IAsyncResult BeginSetPatrolPhone(int nPTMen_ID, int nPhoneId, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndSetPatrolPhone(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetCurrentUserDept", ReplyAction="http://tempuri.org/IPatrolService/GetCurrentUserDeptResponse")]
        System.IAsyncResult BeginGetCurrentUserDept(int userID, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetCurrentUserDept(out System.Collections.Generic.List<DeptMod> depts, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetAllPatrolDept", ReplyAction="http://tempuri.org/IPatrolService/GetAllPatrolDeptResponse")]
        System.IAsyncResult BeginGetAllPatrolDept(System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetAllPatrolDept(out System.Collections.Generic.List<string> depts, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetUsedPatrolMen", ReplyAction="http://tempuri.org/IPatrolService/GetUsedPatrolMenResponse")]
        System.IAsyncResult BeginGetUsedPatrolMen(int userID, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetUsedPatrolMen(out System.Collections.Generic.List<PatrolMenMod> patrolmen, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetAllCurLocation", ReplyAction="http://tempuri.org/IPatrolService/GetAllCurLocationResponse")]
        System.IAsyncResult BeginGetAllCurLocation(System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetAllCurLocation(out System.Collections.Generic.List<CurLocationMod> curLocations, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetCurLoction", ReplyAction="http://tempuri.org/IPatrolService/GetCurLoctionResponse")]
        System.IAsyncResult BeginGetCurLoction(int PTManID, System.AsyncCallback callback, object asyncState);
        
        string EndGetCurLoction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetHisLoction", ReplyAction="http://tempuri.org/IPatrolService/GetHisLoctionResponse")]
        System.IAsyncResult BeginGetHisLoction(int PTManID, System.DateTime startTime, System.DateTime endTime, int type, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<System.DateTime, string> EndGetHisLoction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/SendPatrolMessage", ReplyAction="http://tempuri.org/IPatrolService/SendPatrolMessageResponse")]
        System.IAsyncResult BeginSendPatrolMessage(PatrolMessage message, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndSendPatrolMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetHisError", ReplyAction="http://tempuri.org/IPatrolService/GetHisErrorResponse")]
        System.IAsyncResult BeginGetHisError(int PTManID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<System.DateTime, System.DateTime> EndGetHisError(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetDataBaseType", ReplyAction="http://tempuri.org/IPatrolService/GetDataBaseTypeResponse")]
        System.IAsyncResult BeginGetDataBaseType(System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetDataBaseType(out string DataBaseType, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetOpeResult", ReplyAction="http://tempuri.org/IPatrolService/GetOpeResultResponse")]
        System.IAsyncResult BeginGetOpeResult(string oprstr, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetOpeResult(out int OpeResult, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetXmlDataSet", ReplyAction="http://tempuri.org/IPatrolService/GetXmlDataSetResponse")]
        System.IAsyncResult BeginGetXmlDataSet(string oprstr, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetXmlDataSet(out string XmlDataSet, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/ExecuteCreateProcess", ReplyAction="http://tempuri.org/IPatrolService/ExecuteCreateProcessResponse")]
        System.IAsyncResult BeginExecuteCreateProcess(string newTypeName, string baseTypeName, string areaType, string equipName, int layerId, bool hasChildren, bool isFeedBack, System.Collections.Generic.List<EventLinkWord> linkWords, System.Collections.Generic.List<FeedBackRow> feedBacks, System.Collections.Generic.List<TableColumn> tableColumns, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndExecuteCreateProcess(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetPatrolMetaTypes", ReplyAction="http://tempuri.org/IPatrolService/GetPatrolMetaTypesResponse")]
        System.IAsyncResult BeginGetPatrolMetaTypes(System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetPatrolMetaTypes(out System.Collections.Generic.List<K9PatrolMetaType> K9MetaTypes, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetTableColumns", ReplyAction="http://tempuri.org/IPatrolService/GetTableColumnsResponse")]
        System.IAsyncResult BeginGetTableColumns(string tableName, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetTableColumns(out System.Collections.Generic.List<TableColumn> Columns, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetPlanListFromTable", ReplyAction="http://tempuri.org/IPatrolService/GetPlanListFromTableResponse")]
        System.IAsyncResult BeginGetPlanListFromTable(string tableName, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetPlanListFromTable(out System.Collections.Generic.List<PatrolPieceModel> pieces, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPatrolService/GetPlanListFromTableByPatrolManID", ReplyAction="http://tempuri.org/IPatrolService/GetPlanListFromTableByPatrolManIDResponse")]
        System.IAsyncResult BeginGetPlanListFromTableByPatrolManID(string tableName, string patrolmanid, System.AsyncCallback callback, object asyncState);
        
        ErrorMsg EndGetPlanListFromTableByPatrolManID(out System.Collections.Generic.List<PatrolPieceModel> pieces, System.IAsyncResult result);
    }
}
