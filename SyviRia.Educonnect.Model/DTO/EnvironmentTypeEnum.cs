/*
 * Environment choice; Producao = 0, so an unset field reads as Producao.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public enum EnvironmentTypeEnum
    {
        Producao = 0,
        Teste = 1
    }
}
