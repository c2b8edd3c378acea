/*
 * Carries a packet's opcode and payload object, or a serializer id, in public fields that the
 * constructors fill. Parse passes a received stream and its opcode to the PacketManager singleton.
 * It returns the packet the manager builds, or null when the manager builds none.
 */
using UnityEngine;
using System.IO;

/// <summary>
/// パケット生成クラス
/// 
/// パケットの種類と内容を保持し、
/// 外部から受け取ったStreamをPacketに戻します。
/// 
/// </summary>
public class Packet
{
    public PacketOpcode m_packetType;
    public object m_object;

    public enum MySerializeId
    {
        Serialize0 = 0,
        Serialize1,
        Serialize2,
    }

    public MySerializeId m_SerializerId;

    public Packet()
    {
    }

    public Packet(MySerializeId serializeId)
    {
        this.m_SerializerId = serializeId;
    }

    public Packet(PacketOpcode type, object obj)
    {
        this.m_packetType = type;
        this.m_object = obj;
    }

    /// <summary>
    /// 受信したStreamからパケットを生成します。
    /// </summary>
    /// <returns>生成したパケット。生成できなかった場合はnull</returns>
    /// <param name="pt">パケットの種類</param>
    /// <param name="stm">受信したStream</param>
    public static Packet Parse(PacketOpcode pt, Stream stm)
    {
        Packet packet = Singleton<PacketManager>.Instance.HandlePacketStream(pt, stm);
        if (null != packet)
        {
            return packet;
        }

        return null;
    }
}
