public class DataBaseHelper
{
    public static UnityEngine.Object LoadAssetDataBase(string resurl, System.Type t)
    {
        return null;
    }

}
