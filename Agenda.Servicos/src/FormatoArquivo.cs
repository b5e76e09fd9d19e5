/*
 * File formats accepted for upload. Newtonsoft reads and writes them as their lowercase EnumMember
 * strings, so Jpeg appears as "jpeg" in JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Agenda.Servicos
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FormatoArquivo
    {
        [EnumMember(Value = "png")] Png,
        [EnumMember(Value = "jpg")] Jpg,
        [EnumMember(Value = "jpeg")] Jpeg,

        [EnumMember(Value = "pdf")] Pdf,
        [EnumMember(Value = "bmp")] Bmp,

        [EnumMember(Value = "invalid")] Invalid
    }
}
