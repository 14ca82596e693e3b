/*
 * Plain data holder: a name (empty by default), float value and count.
 */
using System.Web;

public class JsonGradeItem 
{
    public string Name = "";
    public float Value;
    public int Count;
}
