/*
 * Sends every request as a coroutine on one hidden runner object that persists across scenes.
 * wwwAsync starts Async and Extra calls immediately and hands Sync calls to wwwSync, which adds
 * them to syncQueue. SendNextSync then starts at most one queued call at a time, and syncBusy
 * stays true until that call finishes. When Send completes a sync call, it clears the flag and
 * pulls the next call, so the queue drains in a chain.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using NordaVel.Structs;
using UnityEngine;

/// <summary>
/// Posts requests to the server and hands the answers back. Sync calls go one after another,
/// normal priority first; the others go at once. An answer with an HTTP error goes to onError with
/// the server's message.
/// </summary>
public class ServerConnector : MonoBehaviour
{
    /// <summary>
    /// Created the first time Runner is read, and created again if it has been destroyed.
    /// </summary>
    private static ServerConnector runner;
    private static readonly List<KeyValuePair<ServerRequestData, EData>> syncQueue = new List<KeyValuePair<ServerRequestData, EData>>();
    private static bool syncBusy;
    /// <summary>
    /// Writes EData's public fields, with enums as their names rather than their numbers.
    /// </summary>
    private static readonly JsonSerializerOptions eDataFormat = new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };

    public static void wwwSync(ServerRequestData request, EData data)
    {
        syncQueue.Add(new KeyValuePair<ServerRequestData, EData>(request, data));
        SendNextSync();
    }

    public static void wwwAsync(ServerRequestData request)
    {
        wwwAsync(request, null);
    }

    public static void wwwAsync(ServerRequestData request, EData data)
    {
        if (request.callType == ServerCallType.Sync)
        {
            wwwSync(request, data);
            return;
        }
        Runner.StartCoroutine(Send(request, data, false));
    }

    private static ServerConnector Runner
    {
        get
        {
            // Unity's null check is also true for a destroyed runner. Making a new one clears
            // syncBusy, because the old runner's coroutine will never reach its finally block.
            if (!runner)
            {
                runner = new GameObject("ServerConnector").AddComponent<ServerConnector>();
                DontDestroyOnLoad(runner.gameObject);
                syncBusy = false;
            }
            return runner;
        }
    }

    private static void SendNextSync()
    {
        // Waits only while a call is in flight on a live runner; if the runner is gone, the busy
        // flag is ignored.
        if (syncBusy && runner || syncQueue.Count == 0)
        {
            return;
        }
        // Picks the earliest Normal call, or else the oldest call. A queue of Low A, Normal B, Low
        // C is sent as B, A, C.
        int next = syncQueue.FindIndex(r => r.Key.priority == ServerCallPriority.Normal);
        KeyValuePair<ServerRequestData, EData> call = syncQueue[next < 0 ? 0 : next];
        syncQueue.Remove(call);
        ServerConnector sender = Runner;
        syncBusy = true;
        sender.StartCoroutine(Send(call.Key, call.Value, true));
    }

    private static IEnumerator Send(ServerRequestData request, EData data, bool sync)
    {
        WWWForm form = request.form ?? new WWWForm();
        if (data != null)
        {
            // Adds the field to the request's own form when one was given.
            form.AddField("edata", JsonSerializer.Serialize(data, eDataFormat));
        }
        WWW www = new WWW(request.url, form);
        yield return www;
        try
        {
            ServerResponseData response = new ServerResponseData();
            response.responseData = www.text;
            // Success means WWW reported no error; the code is then the number 200, and on failure
            // it is the error text.
            if (www.error == null)
            {
                response.responseCode = 200;
                if (request.onSuccess != null)
                {
                    request.onSuccess(response);
                }
            }
            else
            {
                response.responseCode = www.error;
                // Prefers the server's body text as the message and falls back to the error text
                // when the body is empty.
                response.responseMsg = www.text.Length > 0 ? www.text : www.error;
                Debug.LogError("Server error " + www.error + " from " + request.url);
                if (request.onError != null)
                {
                    request.onError(response);
                }
            }
        }
        finally
        {
            // Runs even if a callback throws, so the queue is always released for the next sync
            // call.
            www.Dispose();
            if (sync)
            {
                syncBusy = false;
                SendNextSync();
            }
        }
    }
}
