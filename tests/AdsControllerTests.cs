using Xunit;

public class AdsControllerTests : CleanStart
{
    [Fact]
    public void QuestReportsItsOwnAdsDeathsAndKills()
    {
        // Between StartQuest and StopQuest, each ad and death call counts for quest 4. StopQuest
        // then sends four events in the order asserted below.
        AdsController.StartQuest(4);
        AdsController.ShowRewarded();
        AdsController.ShowInterstitials();
        AdsController.ShowInterstitials();
        AdsController.AddDead();
        AdsController.AddDeadFootpassagerQuest();
        AdsController.AddDeadCriminalsQuest();
        AdsController.AddDeadCriminalsQuest();
        AdsController.StopQuest(4);

        Assert.Equal(new[] { "quest_4_ads", "quest_4_dead", "dead_peaceful_quest_4", "dead_criminals_quest_4" }, Names());
        Assert.Equal(2, Data("quest_4_ads")["count_interstitial"]);
        Assert.Equal(1, Data("quest_4_ads")["count_reward"]);
        // all_ads is the sum of both kinds: 1 rewarded plus 2 interstitials gives 3.
        Assert.Equal(3, Data("quest_4_ads")["all_ads"]);
        Assert.Equal(1, Data("quest_4_dead")["count_dead"]);
        Assert.Equal(1, Data("dead_peaceful_quest_4")["count_dead"]);
        Assert.Equal(2, Data("dead_criminals_quest_4")["count_dead"]);

        // A quest with no calls reports zeros, so the counts start over for each quest.
        AdsController.StartQuest(5);
        AdsController.StopQuest(5);
        Assert.Equal(0, Data("quest_5_ads")["all_ads"]);
        Assert.Equal(0, Data("quest_5_dead")["count_dead"]);
        Assert.Equal(0, Data("dead_peaceful_quest_5")["count_dead"]);
        Assert.Equal(0, Data("dead_criminals_quest_5")["count_dead"]);
    }

    [Fact]
    public void KillsOutsideAQuestAreNotCounted()
    {
        AdsController.AddDeadFootpassagerQuest();
        AdsController.AddDeadCriminalsQuest();
        Assert.Equal(0, AdsController.GetDeadFootPassagerQuest());
        Assert.Equal(0, AdsController.GetDeadCriminalsQuest());

        // Only the kill inside quest 1 counts. After StopQuest the count stays at 1, and later
        // kills are not added.
        AdsController.StartQuest(1);
        AdsController.AddDeadCriminalsQuest();
        AdsController.StopQuest(1);
        AdsController.AddDeadFootpassagerQuest();
        AdsController.AddDeadCriminalsQuest();
        Assert.Equal(0, AdsController.GetDeadFootPassagerQuest());
        Assert.Equal(1, AdsController.GetDeadCriminalsQuest());
    }
}
