/*
 * Gives "hole" a CollisionScript and a collider, and gives crack2 a collider, then runs briefly.
 * The test expects crack2 to print no shown line, crackParticle3 to 5 to play, crackParticle6 to
 * print nothing, and hole to still be there.
 */
using Xunit;

public class CollisionTests
{
    [Fact]
    public void WhateverEntersGoesAndANamedCrackBursts()
    {
        string output = Player.Play("add hole CollisionScript", "add hole BoxCollider2D", "add crack2 BoxCollider2D", "wait 0.1",
            "show crack2", "show crackParticle3", "show crackParticle4", "show crackParticle5", "show crackParticle6", "show hole");
        Assert.Empty(Player.Shown(output, "crack2"));
        Assert.Contains("particles playing", Player.Shown(output, "crackParticle3")[0]);
        Assert.Contains("particles playing", Player.Shown(output, "crackParticle4")[0]);
        Assert.Contains("particles playing", Player.Shown(output, "crackParticle5")[0]);
        Assert.Empty(Player.Shown(output, "crackParticle6"));
        Assert.Single(Player.Shown(output, "hole"));
    }
}
