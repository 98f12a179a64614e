/*
 * Checks when RMSTokenJwtDTO counts as valid and how RMSOAuthTypeEnum values map to integer codes.
 */
using System;
using SyviRia.Lib.Xamarin.Model;
using Xunit;

namespace SyviRia.Tests
{
    public class TokenAndOAuthTypeTests
    {
        [Fact]
        public void Token_is_valid_only_with_a_value_and_an_unexpired_lifetime()
        {
            // A valid token needs a non-empty access_token, a positive expires_in, and
            // generation_date plus expires_in seconds still ahead. A 3600 token issued two hours
            // ago has lapsed, and so has one with no generation_date.
            Assert.True(new RMSTokenJwtDTO { access_token = "t", expires_in = 3600, generation_date = DateTime.Now }.IsValidToken);
            Assert.False(new RMSTokenJwtDTO { access_token = "t", expires_in = 3600, generation_date = DateTime.Now.AddHours(-2) }.IsValidToken);
            Assert.False(new RMSTokenJwtDTO { access_token = "t", expires_in = 3600 }.IsValidToken);
            Assert.False(new RMSTokenJwtDTO { access_token = "t", expires_in = 0, generation_date = DateTime.Now }.IsValidToken);
            Assert.False(new RMSTokenJwtDTO { access_token = "", expires_in = 3600, generation_date = DateTime.Now }.IsValidToken);
        }

        [Fact]
        public void OAuth_type_codes_round_trip_and_unknown_values_fall_back()
        {
            foreach (RMSOAuthTypeEnum type in Enum.GetValues(typeof(RMSOAuthTypeEnum)))
                Assert.Equal(type, RMSOAuthType.Enum(RMSOAuthType.Code(type)));
            Assert.Equal(2, RMSOAuthType.Code(RMSOAuthTypeEnum.Google));
            Assert.Equal(0, RMSOAuthType.Code((RMSOAuthTypeEnum)9));
            Assert.Equal(RMSOAuthTypeEnum.Indefinido, RMSOAuthType.Enum(7));
        }
    }
}
