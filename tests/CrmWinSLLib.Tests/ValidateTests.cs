using System.Collections.Generic;
using Xunit;

namespace CrmWinSLLib.Tests
{
    // 校验规则：Validate.DoValidate 每种规则、"类型;值;提示" 规则串（InitValidate1..4）、StaticValidate
    public class ValidateTests
    {
        [Theory]
        [InlineData(ValiDateType.NotEmpty, "a", "", null)]
        [InlineData(ValiDateType.IsInt, "x", "", null)]              // 未处理的类型一律通过
        [InlineData(ValiDateType.IsNumeric, "1.5", "abc", null)]
        [InlineData(ValiDateType.IsDateTime, "2009-09-10", "2009-13-40", null)]
        [InlineData(ValiDateType.IsEmail, "a@b.com", "a.b.com", null)]
        [InlineData(ValiDateType.IsURL, "http://www.a.com/x", "nohost", null)]
        [InlineData(ValiDateType.IsMobile, "13912345678", "12912345678", null)]
        [InlineData(ValiDateType.IsMobile, "18912345678", "15|12345678", null)]
        [InlineData(ValiDateType.IsPostNum, "100080", "10008", null)]
        [InlineData(ValiDateType.CheckIDCard, "11010519491231002x", "110105194912310021", null)]
        [InlineData(ValiDateType.CheckIDCard, "11010519491231002X", "110105194912310.2x", null)]
        [InlineData(ValiDateType.LargeThanTen, "11", "10", null)]
        [InlineData(ValiDateType.LessThan, "9", "10", "10")]
        [InlineData(ValiDateType.LessEqualThan, "10", "11", "10")]
        [InlineData(ValiDateType.MoreThan, "11", "10", "10")]
        [InlineData(ValiDateType.MoreEqualThan, "10", "abc", "10")]
        [InlineData(ValiDateType.isEquals, "abc", "1.0", "abc")]
        [InlineData(ValiDateType.NotEquals, "1.0", "1", "1")]
        [InlineData(ValiDateType.Contain, "xaby", "xy", "ab")]
        [InlineData(ValiDateType.StartsWith, "abc", "cab", "ab")]
        [InlineData(ValiDateType.EndsWith, "cab", "abc", "ab")]
        [InlineData(ValiDateType.MatchRegex, "a12", "abc", @"\d+")]
        [InlineData(ValiDateType.NotMatchRegex, "abc", "a12", @"\d+")]
        public void DoValidate_EachKind(ValiDateType vt, string pass, string fail, string param)
        {
            Assert.Equal("", Validate.DoValidate(vt, pass, param, "错"));
            Assert.Equal(vt == ValiDateType.IsInt ? "" : "错", Validate.DoValidate(vt, fail, param, "错"));
        }

        [Fact]
        public void RuleString_TypeValueMessage()
        {
            Assert.Equal("<", Validate.getValidate("<;10;太大;真的", 1));
            Assert.Equal("10", Validate.getValidate("<;10;太大;真的", 2));
            Assert.Equal("太大;真的", Validate.getValidate("<;10;太大;真的", 3));
            Assert.Equal("", Validate.getValidate(";10;x", 1));
            Assert.Equal("", Validate.getValidate("NotEmpty", 3));

            var c = new SLService.Controls { Validate1 = "<;10;太大", Validate2 = "NotEmpty;;必填", Validate3 = "StartsWith;A;须以A开头", Validate4 = "" };
            var lt = new FakeControl();
            var vds = new[] { Validate.InitValidate1(c, null, lt), Validate.InitValidate2(c, null, lt), Validate.InitValidate3(c, null, lt), Validate.InitValidate4(c, null, lt) };
            Assert.Equal(new object[] { ValiDateType.LessThan, ValiDateType.NotEmpty, ValiDateType.StartsWith }, lt.Kinds.ToArray());
            Assert.Equal(new object[] { "10", null, "A" }, lt.Params.ToArray());
            lt.Text = "A5";
            Assert.True(vds[0]());                      // "A5" 不是数字：< 规则失败
            Assert.Equal(new[] { "太大" }, lt.Failed.ToArray());
            lt.Text = "5";
            Assert.True(vds[3]());
            Assert.Equal(new[] { "须以A开头" }, lt.Failed.ToArray());
            lt.Text = "";
            Assert.True(vds[1]());
            Assert.Equal(new[] { "太大", "必填", "须以A开头" }, lt.Failed.ToArray());
        }

        [Fact]
        public void StaticValidate_Rules()
        {
            Assert.True(StaticValidate.isDecimal("-1.5"));
            Assert.False(StaticValidate.isDecimal("1."));
            Assert.True(StaticValidate.isInt("42"));
            Assert.False(StaticValidate.isInt("4.2"));
            Assert.False(StaticValidate.isInt(null));
            Assert.True(StaticValidate.regLength("abc", 3));
            Assert.False(StaticValidate.regLength("abcd", 3));
        }

        // 与 LabelText.AddValiDate/DoValiDate 相同：记下规则，逐条以 Validate.DoValidate 检查当前文本
        class FakeControl : IValidate
        {
            public List<object> Kinds = new List<object>(), Params = new List<object>();
            List<string> outputs = new List<string>();
            public List<string> Failed = new List<string>();
            public string Text = "";
            public void AddValiDate(ValiDateType vt, object param, string outPut) { Kinds.Add(vt); Params.Add(param); outputs.Add(outPut); }
            public bool DoValiDate()
            {
                Failed.Clear();
                for (int i = 0; i < Kinds.Count; i++)
                    if (Validate.DoValidate((ValiDateType)Kinds[i], Text, Params[i], outputs[i]) != "") Failed.Add(outputs[i]);
                return Failed.Count > 0;
            }
            public string getValidate1() { return null; } public void setValidate1(string exp) { }
            public string getValidate2() { return null; } public void setValidate2(string exp) { }
            public string getValidate3() { return null; } public void setValidate3(string exp) { }
            public string getValidate4() { return null; } public void setValidate4(string exp) { }
        }
    }
}
