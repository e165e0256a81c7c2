using Xunit;

public class MAQueueTests
{
	[Fact]
	public void GetWMAValues_NullUntil31Samples_ThenWeightedAverageOfLast31()
	{
		var q = new MAQueue();
		for (int k = 0; k < 31; k++)
		{
			Assert.Null(q.GetWMAValues());
			q.put(new float[] { 2, -3, 5 });
		}
		Assert.Equal(new float[] { 2, -3, 5 }, q.GetWMAValues());
		// 31 newer samples push the old ones out; the middle one weighs 16 of 256
		for (int k = 0; k < 31; k++)
			q.put(k == 15 ? new float[] { 256, 0, -512 } : new float[3]);
		Assert.Equal(new float[] { 16, 0, -32 }, q.GetWMAValues());
	}
}
