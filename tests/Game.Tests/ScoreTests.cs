/*
 * Tests that the score and game-over scripts read the high score and kill count from PlayerPrefs,
 * show them in their labels, and replace the high score only with a higher kill count. Each test
 * seeds "High" and "inimigosmortos", builds components through Make, runs Frames so the scripts
 * act, then checks label text, the NewRecord texture and the stored prefs.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ScoreTests : GameTest
{
    // The game-over object with both result scripts and their labels.
    static GameOverResult ResultsScreen(out GameOverRecordResult record)
    {
        GameObject screen = new GameObject("GameOverObj");
        GameOverResult result = screen.AddComponent<GameOverResult>();
        result.resulttext = Make<GUIText>();
        result.NewRecord = Make<GUITexture>("NewRecord");
        record = screen.AddComponent<GameOverRecordResult>();
        record.inimigosmortoscontador = Make<GUIText>();
        record.Highinimigosmortoscontador = Make<GUIText>();
        return result;
    }

    [Fact]
    public void Job45_ScoreShowsTheHighScoreAndAHigherKillCountBecomesIt()
    {
        PlayerPrefs.SetInt("High", 5);
        PlayerPrefs.SetInt("inimigosmortos", 8);
        Score score = Make<Score>();
        score.Highinimigosmortoscontador = Make<GUIText>();
        Frames();
        // The label shows the old high score of 5 even though the stored value has already become
        // 8.
        Assert.Equal("5", score.Highinimigosmortoscontador.text);
        Assert.Equal(8, PlayerPrefs.GetInt("High"));
    }

    [Fact]
    public void Job49_GameOverResultsShowTheRunAndSaveABetterRecord()
    {
        PlayerPrefs.SetInt("High", 5);
        PlayerPrefs.SetInt("inimigosmortos", 7);
        GameOverResult result = ResultsScreen(out GameOverRecordResult record);
        Frames();
        Assert.Equal("7", result.resulttext.text);
        Assert.True(result.NewRecord.active);
        Assert.Equal("7", record.inimigosmortoscontador.text);
        // The record label keeps the previous best of 5 while the run's 7 becomes the stored high
        // score.
        Assert.Equal("5", record.Highinimigosmortoscontador.text);
        Assert.Equal(7, PlayerPrefs.GetInt("High"));
        // The PLAYERPREFS variable names the prefs file, and this checks that the new record of 7
        // was written there.
        Assert.Contains("High=7", File.ReadAllLines(System.Environment.GetEnvironmentVariable("PLAYERPREFS")));
    }

    [Fact]
    public void ARunBelowTheRecordKeepsItAndHidesNewRecord()
    {
        PlayerPrefs.SetInt("High", 9);
        PlayerPrefs.SetInt("inimigosmortos", 4);
        // Score runs alongside the results screen here, and since 4 is below 9 the stored high
        // score stays 9.
        Score score = Make<Score>();
        score.Highinimigosmortoscontador = Make<GUIText>();
        GameOverResult result = ResultsScreen(out GameOverRecordResult record);
        Frames();
        Assert.False(result.NewRecord.active);
        Assert.Equal("4", result.resulttext.text);
        Assert.Equal(9, PlayerPrefs.GetInt("High"));
    }
}
