/// <summary>
/// Declares an enum of nine screen positions: top, middle and bottom, each also with left and right
/// variants. The file also declares an internal struct, casthit.
/// </summary>
public enum TouchPosition 
{ 
    Top                                                                 ,
    Middle                                                              ,
    Bottom                                                              , 
    TopLeft                                                         , 
    TopRight                                                        , 
    MiddleLeft                                                          , 
    MiddleRight                                                         , 
    BottomLeft                                                          , 
    BottomRight                                                     , 
} 
/// <summary>
/// Groups an integer index, a float distance and a name string as one value.
/// </summary>
internal struct casthit
{
	public int index;
	public float distance;
	public string name;
}
