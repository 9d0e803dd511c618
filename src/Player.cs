/// <summary>
/// GameManager keeps a field of it that nothing reads.
/// </summary>
public class Player {

}
