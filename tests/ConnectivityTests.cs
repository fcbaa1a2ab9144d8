/*
 * Checks that the connectivity component reports each check through its event, which the
 * constructor collects in a list. A check started by the main app against the loopback ping
 * address reports true, and a check that gets no answer in time reports false while an overlapping
 * request adds nothing.
 */
using System.Collections.Generic;
using NordaVel.NetworkInterface;
using NordaVel.Utils;
using UnityEngine;
using Xunit;

public class ConnectivityTests : Scene
{
    private readonly List<bool> reports = new List<bool>();
    private readonly CheckConnectivity checker;

    public ConnectivityTests()
    {
        ServerUrls.pingAddress = "127.0.0.1";
        checker = new GameObject("Connectivity").AddComponent<CheckConnectivity>();
        checker.coneectivityStat += (sender, e) => reports.Add(e.data_);
    }

    [Fact]
    public void WhileMainAppAsksThePingToTheSetAddressReportsTrue()
    {
        new GameObject("MainApp").AddComponent<MainApp>().CheckConnection = true;
        Assert.True(VillageScene.RunUntil(() => reports.Count > 0));
        Assert.True(reports[0]);
    }

    [Fact]
    public void ACheckWithNoAnswerInTimeReportsFalseAndASecondRequestMeanwhileIsIgnored()
    {
        // The second call comes before the first has reported, so it must not start a second
        // check.
        checker.checkConnect(2, 0);
        checker.checkConnect(2, 30);
        // The result is not asserted: running out the one-second limit is the expected outcome,
        // since a second report would fail the check below.
        VillageScene.RunUntil(() => reports.Count > 1, 1f);
        Assert.Equal(new[] { false }, reports);
    }
}
