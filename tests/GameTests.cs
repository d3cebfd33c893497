/*
 * Drives the engine line by line as a player would and checks scene changes, score texts, shown
 * objects and the guy's movement through its public fields and the captured console output. Each
 * test gets a new engine whose constructor redirects the console, resets the static score and
 * loads the menu.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    Engine engine = new Engine();
    StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        ClickerSystem.score = 0;
        engine.Run(new StringReader(""));
    }

    void Type(params string[] lines)
    {
        foreach (string line in lines)
        {
            engine.Step(line);
        }
    }

    string[] Clicks(int count)
    {
        return Enumerable.Repeat("click", count).ToArray();
    }

    [Fact]
    public void PlayLoadsTheFirstLocation()
    {
        Type("play");
        Assert.Equal(1, engine.scene);
    }

    [Fact]
    public void QuitLogsAndEndsTheProgram()
    {
        // quit ends the loop before play is read, so the scene stays 0.
        engine.Run(new StringReader("quit\nplay\n"));
        Assert.Contains("Произведён Выход", output.ToString());
        Assert.Equal(0, engine.scene);
    }

    [Fact]
    public void HoverAndButtonsPlayTheirClipsAndUnknownLinesAreSaid()
    {
        Type("hover", "foo", "play");
        Assert.Matches("(?s)plays hover.*unknown line: foo.*plays click", output.ToString());
    }

    [Fact]
    public void ClickAddsClickValueOnlyWhileThePizzaIsShown()
    {
        // The first click comes before the zone shows the Pizza and is refused; the two after it
        // each add clickValue 1, giving 2$.
        Type("play", "click", "enter Trigger1", "click", "click");
        Assert.Contains("Pizza isn't shown", output.ToString());
        Assert.Equal("2$", engine.clicker.scoreText.text);
    }

    [Fact]
    public void UpgradesWaitForTheirCostThenRaiseClickValueAndCost()
    {
        Type("play", "enter Trigger1");
        // 9 clicks make 9$, below both costs of 10, so neither upgrade is bought.
        Type(Clicks(9));
        Type("up1", "up2");
        Assert.Equal("9$", engine.clicker.scoreText.text);
        // The tenth dollar pays for up1, leaving 0 and a click value of 2, so 5 clicks reach up2's
        // cost of 10; it adds 2, giving 4.
        Type("click", "up1");
        Type(Clicks(5));
        Type("up2");
        Assert.Equal("0$", engine.clicker.scoreText.text);
        Assert.Equal(4, engine.clicker.clickValue);
        Assert.Equal("20 $ 1 clicks ", engine.clicker.upgradeInfoText.text);
        Assert.Equal("50 $ 2 clicks ", engine.clicker.upgradeInfoText2.text);
    }

    [Fact]
    public void TheThirdUpgradeLoadsTheNextLocationAtItsCostAndPaysIt()
    {
        Type("play", "enter Trigger1");
        // 19$ is below up3's cost of 20, so the scene stays 1; one more click pays for it.
        Type(Clicks(19));
        Type("up3");
        Assert.Equal(1, engine.scene);
        Type("click", "up3");
        Assert.Equal(2, engine.scene);
        Assert.Equal("0$", engine.clicker.scoreText.text);
    }

    [Fact]
    public void MoveWalksFlipsAndRunsThenStandsStill()
    {
        Type("play", "move -1 1", "move -1 1");
        // Each move line is one Update, so the two lines move the guy one step per axis each,
        // hence 2 * step.
        float step = engine.guy.GetComponent<PizzaGuyController>().speed * Time.deltaTime;
        Assert.Equal(-2 * step, engine.guy.transform.position.x, 5);
        Assert.Equal(2 * step, engine.guy.transform.position.y, 5);
        Assert.True(engine.guy.GetComponent<SpriteRenderer>().flipX);
        Assert.True(engine.guy.GetComponent<Animator>().GetBool("Run"));
        Type("move 0 0");
        Assert.False(engine.guy.GetComponent<SpriteRenderer>().flipX);
        Assert.False(engine.guy.GetComponent<Animator>().GetBool("Run"));
    }

    [Fact]
    public void OnlyTheTrigger1ZoneShowsThePizzaAndTheButtons()
    {
        Type("play", "enter Other");
        Assert.Empty(engine.Shown());
        Type("enter Trigger1");
        Assert.Equal(4, engine.Shown().Count());
        Type("leave Trigger1");
        Assert.Empty(engine.Shown());
    }

    [Fact]
    public void MenuGoesBackToTheMenu()
    {
        Type("play", "menu");
        Assert.Equal(0, engine.scene);
    }
}
