public interface ISceneDTO
{
}
