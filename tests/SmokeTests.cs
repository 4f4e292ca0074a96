using Xunit;
public class SmokeTests { [Fact] public void Runs() { Assert.Equal(0, (int)Simply.ConnectionManagerService.ConnectionManagerError.NoError); } }
