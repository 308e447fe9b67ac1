// Stands in for uScript's AssetType: which assets an AssetPathField picker offers.
public enum AssetType
{
    ResourcesOnly
}
