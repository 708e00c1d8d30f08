/*
 * Gives every IPatrolService operation an asynchronous Begin/End pair over a WCF channel, covering
 * area plans, abnormities, patrol men, phones, departments, locations, messages and table-based
 * plans. Each Begin method puts its inputs into an object array in the contract's parameter order.
 * It passes that array and the operation name, as a string, to ChannelBase.BeginInvoke and returns
 * the IAsyncResult unchanged. The matching End method must later be given that same IAsyncResult.
 * It calls EndInvoke with the same operation name and an array sized to the operation's out
 * parameters, which the channel fills, then casts the return value and each slot to the contract
 * types. The methods keep no fields of their own; all connection state lives in the inherited
 * channel.
 */
namespace K9PatrolManage.PatrolServices {
    using System;
    
    
    public partial class PatrolServiceClient : System.ServiceModel.ClientBase<IPatrolService>, IPatrolService {
        
        private partial class PatrolServiceClientChannel : System.ServiceModel.ClientBase<IPatrolService>.ChannelBase<IPatrolService>, IPatrolService {
            
            /// <summary>
            /// Starts CreateAreaPlan by putting the single area into slot 0 of the argument array,
            /// which BeginInvoke sends as the request. The callback runs when the reply is in, and
            /// asyncState comes back on the returned IAsyncResult for the caller to pick up there.
            /// </summary>
            public System.IAsyncResult BeginCreateAreaPlan(PatrolArea area, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = area;
                // The string must match the operation name in the IPatrolService contract exactly.
                // The compiler cannot check it, so a wrong name only shows up when the channel
                // runs the call.
                System.IAsyncResult _result = base.BeginInvoke("CreateAreaPlan", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CreateAreaPlan and must be given the IAsyncResult returned by
            /// BeginCreateAreaPlan, usually inside the callback. A fault or communication failure
            /// from the call is raised here as an exception, not in the Begin method.
            /// </summary>
            public ErrorMsg EndCreateAreaPlan(System.IAsyncResult result) {
                // The array is empty because the operation has no out parameters; EndInvoke fills
                // one slot per out parameter and has none to fill here.
                object[] _args = new object[0];
                // The reply's return value is cast to ErrorMsg, so callers read the outcome of the
                // call from this object, not only from whether an exception was thrown.
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("CreateAreaPlan", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// GetAreaPlanList takes no inputs, so an empty array is sent; the list of plans comes
            /// back in EndGetAreaPlanList.
            /// </summary>
            public System.IAsyncResult BeginGetAreaPlanList(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAreaPlanList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The out parameter comes before the IAsyncResult, as in every End method here that
            /// returns data.
            /// </summary>
            public ErrorMsg EndGetAreaPlanList(out System.Collections.Generic.List<PatrolArea> areas, System.IAsyncResult result) {
                // One slot for the single out parameter. EndInvoke writes the received areas into
                // slot 0, in the order the out parameters appear in the contract.
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetAreaPlanList", _args, result)));
                // Slot 0 can only be read after EndInvoke has filled it. If the slot holds null,
                // the cast gives null for areas rather than an empty list.
                areas = ((System.Collections.Generic.List<PatrolArea>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// The whole list of areas travels as one argument in slot 0, so all of them go to the
            /// service in a single request.
            /// </summary>
            public System.IAsyncResult BeginAssignAreaPlan(System.Collections.Generic.List<PatrolArea> areas, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = areas;
                System.IAsyncResult _result = base.BeginInvoke("AssignAreaPlan", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes AssignAreaPlan; the name string must be the same as in BeginAssignAreaPlan
            /// so the reply is read as that operation's result.
            /// </summary>
            public ErrorMsg EndAssignAreaPlan(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("AssignAreaPlan", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same shape as BeginCreateAreaPlan; only the operation name string differs. A copied
            /// pair must have that string changed in both its Begin and End methods.
            /// </summary>
            public System.IAsyncResult BeginUpdateAreaPlan(PatrolArea area, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = area;
                System.IAsyncResult _result = base.BeginInvoke("UpdateAreaPlan", _args, callback, asyncState);
                return _result;
            }
            
            public ErrorMsg EndUpdateAreaPlan(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("UpdateAreaPlan", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The IDs go as a single List&lt;int&gt; argument in slot 0. An empty list is still
            /// sent as a request; what it does then is up to the service.
            /// </summary>
            public System.IAsyncResult BeginDeleteAreaPlan(System.Collections.Generic.List<int> areaIDs, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = areaIDs;
                System.IAsyncResult _result = base.BeginInvoke("DeleteAreaPlan", _args, callback, asyncState);
                return _result;
            }
            
            public ErrorMsg EndDeleteAreaPlan(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("DeleteAreaPlan", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Two inputs need two slots, with abType in slot 0 and endTime in slot 1. The channel
            /// maps the slots to contract parameters by position, so swapping them would send
            /// mismatched arguments.
            /// </summary>
            public System.IAsyncResult BeginGetAbnormities(string abType, System.DateTime endTime, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = abType;
                // endTime is a DateTime value type, so it is boxed into the array, and the value
                // itself is what gets sent.
                _args[1] = endTime;
                System.IAsyncResult _result = base.BeginInvoke("GetAbnormities", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The result comes in two parts: the ErrorMsg return value, and the abnormity list
            /// that EndInvoke writes into out slot 0.
            /// </summary>
            public ErrorMsg EndGetAbnormities(out System.Collections.Generic.List<PatrolAbnormity> abnormities, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetAbnormities", _args, result)));
                abnormities = ((System.Collections.Generic.List<PatrolAbnormity>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// abID is boxed into slot 0, so changing the caller's variable afterwards does not
            /// change the request.
            /// </summary>
            public System.IAsyncResult BeginDeleteAbnormity(int abID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = abID;
                System.IAsyncResult _result = base.BeginInvoke("DeleteAbnormity", _args, callback, asyncState);
                return _result;
            }
            
            public ErrorMsg EndDeleteAbnormity(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("DeleteAbnormity", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// ManageAbnormity sends the whole PatrolAbnormity object, whereas DeleteAbnormity
            /// sends only an int.
            /// </summary>
            public System.IAsyncResult BeginManageAbnormity(PatrolAbnormity abnormity, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = abnormity;
                System.IAsyncResult _result = base.BeginInvoke("ManageAbnormity", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes ManageAbnormity with no out values; only the ErrorMsg return value comes
            /// back.
            /// </summary>
            public ErrorMsg EndManageAbnormity(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("ManageAbnormity", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// start goes into slot 0 and end into slot 1. Nothing here checks that start is before
            /// end, so a reversed range is sent as given.
            /// </summary>
            public System.IAsyncResult BeginGetPatrolManStatistics(System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = start;
                _args[1] = end;
                System.IAsyncResult _result = base.BeginInvoke("GetPatrolManStatistics", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The statistics come back through out slot 0, next to the ErrorMsg return value.
            /// </summary>
            public ErrorMsg EndGetPatrolManStatistics(out System.Collections.Generic.List<PatrolManStatistics> statistics, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetPatrolManStatistics", _args, result)));
                statistics = ((System.Collections.Generic.List<PatrolManStatistics>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Sends a patroller ID and a list of TracePoint values in one request, with the ID in
            /// slot 0 and the points in slot 1.
            /// </summary>
            public System.IAsyncResult BeginCommitTraceDelete(int patrolerID, System.Collections.Generic.List<TracePoint> points, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = patrolerID;
                _args[1] = points;
                System.IAsyncResult _result = base.BeginInvoke("CommitTraceDelete", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CommitTraceDelete; its only result is the ErrorMsg return value.
            /// </summary>
            public ErrorMsg EndCommitTraceDelete(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("CommitTraceDelete", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Four inputs fill four slots in this order: the PatrolMenMod record, the login name,
            /// ppwd and the department ID. All four travel in the same request message.
            /// </summary>
            public System.IAsyncResult BeginAddPatrolMen(PatrolMenMod pmen, string ploginname, string ppwd, int deptid, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = pmen;
                _args[1] = ploginname;
                _args[2] = ppwd;
                _args[3] = deptid;
                // The name string "AddPatrolMen" must be repeated exactly in EndAddPatrolMen so
                // that EndInvoke reads the reply as this operation's result.
                System.IAsyncResult _result = base.BeginInvoke("AddPatrolMen", _args, callback, asyncState);
                return _result;
            }
            
            public ErrorMsg EndAddPatrolMen(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("AddPatrolMen", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Only two strings are sent, the login name and a GUID string; no image bytes are
            /// among this operation's arguments.
            /// </summary>
            public System.IAsyncResult BeginUploadPatrolManPhoto(string userlogname, string userguid, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = userlogname;
                _args[1] = userguid;
                System.IAsyncResult _result = base.BeginInvoke("UploadPatrolManPhoto", _args, callback, asyncState);
                return _result;
            }
            
            public ErrorMsg EndUploadPatrolManPhoto(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("UploadPatrolManPhoto", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The login name in slot 0 is the only input.
            /// </summary>
            public System.IAsyncResult BeginDownloadPatrolManPhoto(string userlogname, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userlogname;
                System.IAsyncResult _result = base.BeginInvoke("DownloadPatrolManPhoto", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply holds a path string in out slot 0, not image data; a null slot gives a
            /// null path.
            /// </summary>
            public ErrorMsg EndDownloadPatrolManPhoto(out string path, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("DownloadPatrolManPhoto", _args, result)));
                path = ((string)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// EditPatrolMen sends only the PatrolMenMod record, while AddPatrolMen also sends the
            /// login name, ppwd and department ID.
            /// </summary>
            public System.IAsyncResult BeginEditPatrolMen(PatrolMenMod pmen, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = pmen;
                System.IAsyncResult _result = base.BeginInvoke("EditPatrolMen", _args, callback, asyncState);
                return _result;
            }
            
            public ErrorMsg EndEditPatrolMen(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("EditPatrolMen", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// nPTMen_ID is boxed into slot 0 as the only argument.
            /// </summary>
            public System.IAsyncResult BeginDelPatrolMen(int nPTMen_ID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = nPTMen_ID;
                System.IAsyncResult _result = base.BeginInvoke("DelPatrolMen", _args, callback, asyncState);
                return _result;
            }
            
            public ErrorMsg EndDelPatrolMen(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("DelPatrolMen", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// No inputs, so an empty array is sent.
            /// </summary>
            public System.IAsyncResult BeginGetPatrolMen(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetPatrolMen", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// patrolmens gets the list that EndInvoke writes into out slot 0.
            /// </summary>
            public ErrorMsg EndGetPatrolMen(out System.Collections.Generic.List<PatrolMenMod> patrolmens, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetPatrolMen", _args, result)));
                patrolmens = ((System.Collections.Generic.List<PatrolMenMod>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Takes the same int nPTMen_ID that DelPatrolMen and SetPatrolPhone send.
            /// </summary>
            public System.IAsyncResult BeginGetPatrolMen_BY_ID(int nPTMen_ID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = nPTMen_ID;
                System.IAsyncResult _result = base.BeginInvoke("GetPatrolMen_BY_ID", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// A single PatrolMenMod comes back in out slot 0; if the slot is null, the cast makes
            /// patrolmen null.
            /// </summary>
            public ErrorMsg EndGetPatrolMen_BY_ID(out PatrolMenMod patrolmen, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetPatrolMen_BY_ID", _args, result)));
                patrolmen = ((PatrolMenMod)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// The PhoneMod record goes whole into slot 0, in the same way as BeginEditPhone.
            /// </summary>
            public System.IAsyncResult BeginAddPhone(PhoneMod phone, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = phone;
                System.IAsyncResult _result = base.BeginInvoke("AddPhone", _args, callback, asyncState);
                return _result;
            }
            
            public ErrorMsg EndAddPhone(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("AddPhone", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginEditPhone(PhoneMod phone, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = phone;
                System.IAsyncResult _result = base.BeginInvoke("EditPhone", _args, callback, asyncState);
                return _result;
            }
            
            public ErrorMsg EndEditPhone(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("EditPhone", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// nPhoneId, the only input, is boxed into slot 0.
            /// </summary>
            public System.IAsyncResult BeginDelPhone(int nPhoneId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = nPhoneId;
                System.IAsyncResult _result = base.BeginInvoke("DelPhone", _args, callback, asyncState);
                return _result;
            }
            
            public ErrorMsg EndDelPhone(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("DelPhone", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetPhone(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetPhone", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// phones gets the PhoneMod list from out slot 0.
            /// </summary>
            public ErrorMsg EndGetPhone(out System.Collections.Generic.List<PhoneMod> phones, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetPhone", _args, result)));
                phones = ((System.Collections.Generic.List<PhoneMod>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Two ints in one request: nPTMen_ID in slot 0 and nPhoneId in slot 1, in the
            /// contract's parameter order.
            /// </summary>
            public System.IAsyncResult BeginSetPatrolPhone(int nPTMen_ID, int nPhoneId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = nPTMen_ID;
                _args[1] = nPhoneId;
                System.IAsyncResult _result = base.BeginInvoke("SetPatrolPhone", _args, callback, asyncState);
                return _result;
            }
            
            public ErrorMsg EndSetPatrolPhone(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("SetPatrolPhone", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// userID, the only input, is boxed into slot 0.
            /// </summary>
            public System.IAsyncResult BeginGetCurrentUserDept(int userID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userID;
                System.IAsyncResult _result = base.BeginInvoke("GetCurrentUserDept", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// depts gets a list of DeptMod objects from out slot 0.
            /// </summary>
            public ErrorMsg EndGetCurrentUserDept(out System.Collections.Generic.List<DeptMod> depts, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetCurrentUserDept", _args, result)));
                depts = ((System.Collections.Generic.List<DeptMod>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// GetAllPatrolDept takes no inputs, so an empty array is sent.
            /// </summary>
            public System.IAsyncResult BeginGetAllPatrolDept(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAllPatrolDept", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unlike EndGetCurrentUserDept, this list holds plain strings, not DeptMod objects.
            /// </summary>
            public ErrorMsg EndGetAllPatrolDept(out System.Collections.Generic.List<string> depts, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetAllPatrolDept", _args, result)));
                depts = ((System.Collections.Generic.List<string>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// userID is boxed into slot 0 as the only argument.
            /// </summary>
            public System.IAsyncResult BeginGetUsedPatrolMen(int userID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userID;
                System.IAsyncResult _result = base.BeginInvoke("GetUsedPatrolMen", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// patrolmen gets the PatrolMenMod list from out slot 0.
            /// </summary>
            public ErrorMsg EndGetUsedPatrolMen(out System.Collections.Generic.List<PatrolMenMod> patrolmen, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetUsedPatrolMen", _args, result)));
                patrolmen = ((System.Collections.Generic.List<PatrolMenMod>)(_args[0]));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAllCurLocation(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAllCurLocation", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// curLocations gets the CurLocationMod list from out slot 0, with ErrorMsg as the
            /// return value.
            /// </summary>
            public ErrorMsg EndGetAllCurLocation(out System.Collections.Generic.List<CurLocationMod> curLocations, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetAllCurLocation", _args, result)));
                curLocations = ((System.Collections.Generic.List<CurLocationMod>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// The operation name keeps the spelling GetCurLoction; the string must stay exactly as
            /// the contract spells it, or the channel will not find the operation.
            /// </summary>
            public System.IAsyncResult BeginGetCurLoction(int PTManID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = PTManID;
                System.IAsyncResult _result = base.BeginInvoke("GetCurLoction", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns a plain string as the return value, with no ErrorMsg and no out parameters.
            /// Failures reported by the channel therefore surface only as exceptions from
            /// EndInvoke.
            /// </summary>
            public string EndGetCurLoction(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The cast does not turn other types into text; a null reply gives a null string.
                string _result = ((string)(base.EndInvoke("GetCurLoction", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Four slots, in this order: PTManID, startTime, endTime and type. The order must
            /// match the contract's parameters.
            /// </summary>
            public System.IAsyncResult BeginGetHisLoction(int PTManID, System.DateTime startTime, System.DateTime endTime, int type, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = PTManID;
                _args[1] = startTime;
                _args[2] = endTime;
                _args[3] = type;
                System.IAsyncResult _result = base.BeginInvoke("GetHisLoction", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The result is the return value itself, a dictionary keyed by DateTime, so each
            /// timestamp maps to exactly one string and no two entries share a timestamp.
            /// </summary>
            public System.Collections.Generic.Dictionary<System.DateTime, string> EndGetHisLoction(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.Dictionary<System.DateTime, string> _result = ((System.Collections.Generic.Dictionary<System.DateTime, string>)(base.EndInvoke("GetHisLoction", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The PatrolMessage object goes whole into slot 0.
            /// </summary>
            public System.IAsyncResult BeginSendPatrolMessage(PatrolMessage message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("SendPatrolMessage", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes SendPatrolMessage; the ErrorMsg return value is the only result.
            /// </summary>
            public ErrorMsg EndSendPatrolMessage(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("SendPatrolMessage", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three slots hold the same ID and time range as BeginGetHisLoction, but there is no
            /// type argument.
            /// </summary>
            public System.IAsyncResult BeginGetHisError(int PTManID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = PTManID;
                _args[1] = startTime;
                _args[2] = endTime;
                System.IAsyncResult _result = base.BeginInvoke("GetHisError", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply maps one DateTime to another, with one value per key; which time is the
            /// key and which the value is decided by the service.
            /// </summary>
            public System.Collections.Generic.Dictionary<System.DateTime, System.DateTime> EndGetHisError(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.Dictionary<System.DateTime, System.DateTime> _result = ((System.Collections.Generic.Dictionary<System.DateTime, System.DateTime>)(base.EndInvoke("GetHisError", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDataBaseType(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetDataBaseType", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// DataBaseType gets a string from out slot 0.
            /// </summary>
            public ErrorMsg EndGetDataBaseType(out string DataBaseType, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetDataBaseType", _args, result)));
                DataBaseType = ((string)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// oprstr is sent unchanged as the only argument.
            /// </summary>
            public System.IAsyncResult BeginGetOpeResult(string oprstr, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = oprstr;
                System.IAsyncResult _result = base.BeginInvoke("GetOpeResult", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// OpeResult is an int, so the cast unboxes slot 0.
            /// </summary>
            public ErrorMsg EndGetOpeResult(out int OpeResult, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetOpeResult", _args, result)));
                // The reference-type casts elsewhere give null for an empty slot, but this
                // unboxing throws if slot 0 is null.
                OpeResult = ((int)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Sends oprstr as the only argument, in the same way as BeginGetOpeResult, but the
            /// result type differs.
            /// </summary>
            public System.IAsyncResult BeginGetXmlDataSet(string oprstr, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = oprstr;
                System.IAsyncResult _result = base.BeginInvoke("GetXmlDataSet", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// XmlDataSet arrives as a string in out slot 0; nothing here parses it.
            /// </summary>
            public ErrorMsg EndGetXmlDataSet(out string XmlDataSet, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetXmlDataSet", _args, result)));
                XmlDataSet = ((string)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// The largest request here, with ten contract arguments. Only callback and asyncState
            /// stay out of the array, because they drive completion on this side and are not part
            /// of the message.
            /// </summary>
            public System.IAsyncResult BeginExecuteCreateProcess(string newTypeName, string baseTypeName, string areaType, string equipName, int layerId, bool hasChildren, bool isFeedBack, System.Collections.Generic.List<EventLinkWord> linkWords, System.Collections.Generic.List<FeedBackRow> feedBacks, System.Collections.Generic.List<TableColumn> tableColumns, System.AsyncCallback callback, object asyncState) {
                // Ten slots, one per contract input, filled in the contract's parameter order.
                object[] _args = new object[10];
                _args[0] = newTypeName;
                _args[1] = baseTypeName;
                _args[2] = areaType;
                _args[3] = equipName;
                // layerId, hasChildren and isFeedBack are value types boxed into slots 4 to 6.
                _args[4] = layerId;
                _args[5] = hasChildren;
                _args[6] = isFeedBack;
                // The three lists take slots 7 to 9: the link words, the feedback rows and the
                // table columns.
                _args[7] = linkWords;
                _args[8] = feedBacks;
                _args[9] = tableColumns;
                System.IAsyncResult _result = base.BeginInvoke("ExecuteCreateProcess", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes ExecuteCreateProcess; only the ErrorMsg return value comes back.
            /// </summary>
            public ErrorMsg EndExecuteCreateProcess(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("ExecuteCreateProcess", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetPatrolMetaTypes(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetPatrolMetaTypes", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// K9MetaTypes gets the K9PatrolMetaType list from out slot 0.
            /// </summary>
            public ErrorMsg EndGetPatrolMetaTypes(out System.Collections.Generic.List<K9PatrolMetaType> K9MetaTypes, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetPatrolMetaTypes", _args, result)));
                K9MetaTypes = ((System.Collections.Generic.List<K9PatrolMetaType>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// tableName, the only input, goes into slot 0.
            /// </summary>
            public System.IAsyncResult BeginGetTableColumns(string tableName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = tableName;
                System.IAsyncResult _result = base.BeginInvoke("GetTableColumns", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Columns holds the same TableColumn type that BeginExecuteCreateProcess takes in slot
            /// 9, so a list read here can be passed there.
            /// </summary>
            public ErrorMsg EndGetTableColumns(out System.Collections.Generic.List<TableColumn> Columns, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetTableColumns", _args, result)));
                Columns = ((System.Collections.Generic.List<TableColumn>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Sends tableName as the only argument, in the same way as BeginGetTableColumns.
            /// </summary>
            public System.IAsyncResult BeginGetPlanListFromTable(string tableName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = tableName;
                System.IAsyncResult _result = base.BeginInvoke("GetPlanListFromTable", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// pieces gets the PatrolPieceModel list from out slot 0.
            /// </summary>
            public ErrorMsg EndGetPlanListFromTable(out System.Collections.Generic.List<PatrolPieceModel> pieces, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetPlanListFromTable", _args, result)));
                pieces = ((System.Collections.Generic.List<PatrolPieceModel>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// patrolmanid is sent as a string here, while the other operations take patrol man IDs
            /// as int, so callers must convert it first.
            /// </summary>
            public System.IAsyncResult BeginGetPlanListFromTableByPatrolManID(string tableName, string patrolmanid, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tableName;
                _args[1] = patrolmanid;
                System.IAsyncResult _result = base.BeginInvoke("GetPlanListFromTableByPatrolManID", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reads the same kind of PatrolPieceModel list as EndGetPlanListFromTable. The name
            /// string must match the one in BeginGetPlanListFromTableByPatrolManID.
            /// </summary>
            public ErrorMsg EndGetPlanListFromTableByPatrolManID(out System.Collections.Generic.List<PatrolPieceModel> pieces, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetPlanListFromTableByPatrolManID", _args, result)));
                pieces = ((System.Collections.Generic.List<PatrolPieceModel>)(_args[0]));
                return _result;
            }
        }
    }
}
