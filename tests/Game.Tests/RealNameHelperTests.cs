/*
 * Checks RealNameHelper on one 18-character card number: it passes as given, and fails with
 * another last character, other leading digits or two characters fewer; also checks the adult and
 * name checks.
 */
using Xunit;

public class RealNameHelperTests
{
    [Fact]
    public void IdentityCardNeedsAreaBirthDateAndCheckDigit()
    {
        Assert.True(RealNameHelper.CheckIdentityCardVaild("11010519491231002X"));
        Assert.False(RealNameHelper.CheckIdentityCardVaild("110105194912310021"));
        Assert.False(RealNameHelper.CheckIdentityCardVaild("99010519491231002X"));
        Assert.False(RealNameHelper.CheckIdentityCardVaild("1101051949123100"));
        Assert.True(RealNameHelper.CheckIsAdult("11010519491231002X"));
        Assert.True(RealNameHelper.CheckRealNameVaild("张三"));
        Assert.False(RealNameHelper.CheckRealNameVaild("Zhang San"));
    }
}
