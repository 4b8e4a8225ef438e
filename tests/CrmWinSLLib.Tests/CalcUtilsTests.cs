using System;
using CrmWinSLLib.Utils;
using Xunit;

namespace CrmWinSLLib.Tests
{
    // 公式计算 CalcUtils.Neu / DateDiff（ExeCalc 的字段引用要 WPF Canvas，Mono 上无法加载）
    public class CalcUtilsTests
    {
        [Theory]
        [InlineData("2+3*4^2", 50)]      // 优先级：^ 高于 *，* 高于 +
        [InlineData("8-3-2", 3)]         // 左结合
        [InlineData("-5*3", -15)]        // 开头的负号不是减法
        [InlineData("(1+2)*3", 9)]       // 括号
        [InlineData("(1)+(2)", 3)]
        [InlineData("7%4", -1)]          // IEEE 余数
        [InlineData("sqr(16)", 4)]
        [InlineData("sin(90)", 1)]       // 角度制
        [InlineData("abs(-3)", 3)]
        [InlineData("fac(5)", 120)]
        [InlineData("rou(2.6)+log(100)", 5)]
        public void Neu_Evaluates(string formel, double expected)
        {
            Assert.True(CalcUtils.Neu(formel, out double r));
            Assert.Equal(expected, r, 9);
        }

        [Fact]
        public void Neu_Errors_And_Specials()
        {
            Assert.False(CalcUtils.Neu("", out _));
            Assert.False(CalcUtils.Neu("3+", out _));
            Assert.False(CalcUtils.Neu("foo(1)", out _));
            Assert.True(CalcUtils.Neu("1/0", out double inf));
            Assert.True(double.IsPositiveInfinity(inf));
            Assert.True(CalcUtils.Neu("PI", out double pi));
            Assert.Equal(Math.PI, pi);
        }

        [Fact]
        public void DateDiff_Units()
        {
            var a = new DateTime(2009, 1, 1);
            Assert.Equal(5400, CalcUtils.DateDiff("S", a, a.AddMinutes(90)));
            Assert.Equal(90, CalcUtils.DateDiff("Min", a, a.AddMinutes(90)));
            Assert.Equal(1, CalcUtils.DateDiff("H", a, a.AddMinutes(90)));
            Assert.Equal(400, CalcUtils.DateDiff("D", a, a.AddDays(400)));
            Assert.Equal(57, CalcUtils.DateDiff("W", a, a.AddDays(400)));
            Assert.Equal(13, CalcUtils.DateDiff("M", a, a.AddDays(400)));
            Assert.Equal(4, CalcUtils.DateDiff("Q", a, a.AddDays(400)));
            Assert.Equal(1, CalcUtils.DateDiff("Y", a, a.AddDays(400)));
            Assert.Equal(-3, CalcUtils.DateDiff("D", a, a.AddDays(-3)));
            Assert.Equal(0, CalcUtils.DateDiff("X", a, a.AddDays(3)));
        }
    }
}
