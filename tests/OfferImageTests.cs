/*
 * Runs a loopback HTTP listener on a background thread and points FileDownloadManager at it. This
 * checks how in-app product images are downloaded, saved, reloaded as sprites and skipped when
 * unchanged. Every product id is prefixed with a per-test GUID, so PlayerPrefs keys and saved
 * files don't clash between runs, and Dispose deletes those files. The ImageDownloaded handler
 * records each product with the count of requests served so far, which shows the downloads go one
 * after another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Melvizo.Data;
using UnityEngine;
using Xunit;

/// <summary>
/// Offer images served by a small HTTP server on 127.0.0.1 (a 3x2 and a 5x7 PNG; any other path
/// is a 404), saved under product ids of this test only.
/// </summary>
public class OfferImageTests : Scene
{
    private static readonly byte[] small = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAAAAAC4HznGAAAAC0lEQVR42mNggAAAAAgAAST8BHIAAAAASUVORK5CYII=");
    private static readonly byte[] tall = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAUAAAAHCAAAAADlzNgyAAAADElEQVR42mNgIBYAAAAqAAFcHKfvAAAAAElFTkSuQmCC");
    /// <summary>
    /// The "N" format gives 32 hex digits with no dashes, fit for file names and PlayerPrefs keys.
    /// </summary>
    private readonly string id = Guid.NewGuid().ToString("N");
    private readonly HttpListener listener = new HttpListener();
    private readonly string url;
    /// <summary>The engine time at which each request came.</summary>
    private readonly List<float> requests = new List<float>();
    private readonly List<string> announced = new List<string>();
    private readonly FileDownloadManager downloads;

    public OfferImageTests()
    {
        // Binding port 0 lets the system choose a free port. The port is then released and used as
        // the HttpListener prefix.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        listener.Prefixes.Add(url);
        listener.Start();
        // A background thread does not keep the test process alive if the listener loop is still
        // blocked.
        new Thread(Serve) { IsBackground = true }.Start();
        downloads = new GameObject("Downloads").AddComponent<FileDownloadManager>();
        // The saved path begins with the id, so cutting its length leaves the product letter, as
        // in "a after 1".
        downloads.ImageDownloaded += (sender, e) => announced.Add(e.data_.pathInitial.Substring(id.Length) + " after " + requests.Count);
    }

    [Fact]
    public void NewProductImagesDownloadOneAtATimeAndLoadBackAsSprites()
    {
        downloads.DownloadInAppImage(Products(("a", "small"), ("b", "tall")));
        Assert.True(VillageScene.RunUntil(() => announced.Count == 2));

        Assert.Equal(new[] { "a after 1", "b after 2" }, announced);
        // The key for each product stores the URL its image came from.
        Assert.Equal(url + "small", PlayerPrefs.GetString(id + "a", null));
        Assert.Equal(url + "tall", PlayerPrefs.GetString(id + "b", null));
        Assert.Equal(small, File.ReadAllBytes(Saved("a")));
        Rect rect = downloads.getSpriteFromByteArray(downloads.getSavedImage(Saved("b"))).rect;
        Assert.Equal((5f, 7f), (rect.width, rect.height));
    }

    [Fact]
    public void AnUnchangedImageIsKeptWhileAChangedUrlDownloadsAgain()
    {
        downloads.DownloadInAppImage(Products(("a", "small"), ("b", "small")));
        Assert.True(VillageScene.RunUntil(() => announced.Count == 2));

        downloads.DownloadInAppImage(Products(("a", "small"), ("b", "tall")));
        // Straight after the call, only b's new URL is queued, because a's key already holds the
        // same URL.
        Assert.Equal(new[] { url + "tall" }, downloads.downloadableLink.Select(d => d.url));
        Assert.True(VillageScene.RunUntil(() => announced.Count == 3));
        // "b after 3": b's new image arrives after the third request overall.
        Assert.Equal("b after 3", announced[2]);
        Assert.Equal(tall, File.ReadAllBytes(Saved("b")));
    }

    [Fact]
    public void AFailingUrlIsDroppedAfterThePause()
    {
        downloads.DownloadInAppImage(Products(("a", "missing"), ("b", "small")));
        Assert.True(VillageScene.RunUntil(() => announced.Count == 1));

        Assert.Equal("b after 2", announced[0]);
        // requests[0] is the 404 for "missing", and the next download must start at least 2 s of
        // engine time later.
        Assert.True(requests[1] - requests[0] >= 2f, "the next download began " + (requests[1] - requests[0]) + " s after the failure");
        Assert.Empty(downloads.downloadableLink);
        Assert.False(File.Exists(Saved("a")));
    }

    /// <summary>
    /// Closing the listener makes GetContext throw, which ends the Serve loop. Files matching the
    /// id pattern are removed after the scene is unloaded.
    /// </summary>
    public override void Dispose()
    {
        listener.Close();
        base.Dispose();
        foreach (string file in Directory.GetFiles(AppData.AVATAR_DIRECTORY, id + "*.png"))
        {
            File.Delete(file);
        }
    }

    private List<InAppProductInfo> Products(params (string product, string path)[] items)
    {
        return items.Select(i => new InAppProductInfo(id + i.product, url + i.path)).ToList();
    }

    private string Saved(string product)
    {
        return AppData.AVATAR_DIRECTORY + "//" + id + product + ".png";
    }

    private void Serve()
    {
        try
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                // Engine time is kept per request so a test can measure the gap between downloads.
                requests.Add(Time.time);
                string path = context.Request.Url.AbsolutePath;
                // Only /small and /tall have bodies, and any other path gets a 404 with an empty
                // body.
                byte[] body = path == "/small" ? small : path == "/tall" ? tall : null;
                context.Response.StatusCode = body == null ? 404 : 200;
                if (body != null)
                {
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                context.Response.Close();
            }
        }
        catch (Exception)
        {
            // The listener was closed at the end of the test.
        }
    }
}
