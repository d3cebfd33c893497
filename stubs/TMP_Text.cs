// Stand-in for TextMeshPro: the text a label shows.
namespace TMPro;

public class TMP_Text
{
    public string text;
}
