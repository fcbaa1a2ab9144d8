/*
 * Describes one request for ServerConnector. callType decides between queueing and sending at
 * once, priority orders the queue, and either callback may be null.
 */
using System;
using UnityEngine;

public class ServerRequestData
{
    public ServerCallType callType;
    public string url;
    public WWWForm form;
    public Action<ServerResponseData> onSuccess;
    public bool showLoader;
    public ServerCallPriority priority;
    public Action<ServerResponseData> onError;

    public ServerRequestData(ServerCallType callType, string url, WWWForm form, Action<ServerResponseData> onSuccess, bool showLoader, ServerCallPriority priority, Action<ServerResponseData> onError)
    {
        this.callType = callType;
        this.url = url;
        this.form = form;
        this.onSuccess = onSuccess;
        this.showLoader = showLoader;
        this.priority = priority;
        this.onError = onError;
    }
}
